/*
 * Keeps the part-break reactions in step with the boss's current idle action. OnStart caches the
 * CharacterPartBreaker and applies the reactions once; OnUpdate repeats the check every frame, but
 * work happens only when battleData.privateFlag.idle changes.
 */
using UnityEngine;

/// <summary>
/// Ensures the component that OnStart looks up with GetComponent is present.
/// </summary>
[RequireComponent(typeof(CharacterPartBreaker))]
public class MOB_408410011_view : AIViewBase
{
  private ACTION_ID m_idleActionID;
  private CharacterPartBreaker m_characterPartBreaker;

  #region Unity Overrides
  protected override void OnStart()
  {
    base.OnStart();
    m_characterPartBreaker = gameObject.GetComponent<CharacterPartBreaker>();
    UpdateReactionMotion();
    ObjectStateController objectStateController = battleData.StateCtrl;
    objectStateController.IsFreeRotateMode = true;
  }
  
  protected override void OnUpdate()
  {
    UpdateReactionMotion();
  }
  #endregion

  /// <summary>
  /// ACTION_IDLE maps parts 0 to 3 to 400 to 430, while ACTION_IDLE_1 and ACTION_IDLE_2 map them to
  /// 440 to 470; any other ID is recorded but leaves the previous reactions in place.
  /// </summary>
  private void UpdateReactionMotion()
  {
    ACTION_ID idleActionID = battleData.privateFlag.idle;

    if (m_idleActionID == idleActionID)
    {
      return;
    }

    m_idleActionID = idleActionID;

    switch (m_idleActionID) 
    {
      case ACTION_ID.ACTION_IDLE:
        m_characterPartBreaker.SetBreakReaction(0, 400);
        m_characterPartBreaker.SetBreakReaction(1, 410);
        m_characterPartBreaker.SetBreakReaction(2, 420);
        m_characterPartBreaker.SetBreakReaction(3, 430);
        break;
      case ACTION_ID.ACTION_IDLE_1:
        m_characterPartBreaker.SetBreakReaction(0, 440);
        m_characterPartBreaker.SetBreakReaction(1, 450);
        m_characterPartBreaker.SetBreakReaction(2, 460);
        m_characterPartBreaker.SetBreakReaction(3, 470);
        break;
      case ACTION_ID.ACTION_IDLE_2:
        m_characterPartBreaker.SetBreakReaction(0, 440);
        m_characterPartBreaker.SetBreakReaction(1, 450);
        m_characterPartBreaker.SetBreakReaction(2, 460);
        m_characterPartBreaker.SetBreakReaction(3, 470);
        break;
    }
  }
}
