/*
 * Centipede-type mob AI that walks route sets and pauses when a segment breaks, but never changes
 * its move speed. OnAIStart builds the route list, subscribes to the CentipedeController break
 * event and queues the first route move. OnActiveActionEndImpl holds the route-selection logic
 * with the follow-up route set as a parameter, so subclasses choose a different set by overriding
 * OnActiveActionEnd alone.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060020 : AIBase
{
  private bool isRunAway;

  public MOB_201060020()
  {

  }

  public override void OnAIStart()
  {
    this.InitRouteSetList();
    this.InitalizeCentipede();
    this.OnActiveActionEnd();
  }

  protected override void OnAIDestroy()
  {
    this.FinalizeCentipede();
  }

  private CentipedeController centipede;

  /// <summary>
  /// 甲節が破壊されたら呼ばれる関数
  /// </summary>
  protected void OnArthromereBroken()
  {
    // Only a break during route movement triggers the break animation and the 2-second wait; other
    // breaks are ignored.
    if (this.NowAction.Equals(AIACTION.ROUTEMOVE))
    {
      this.centipede.PlayArthromereBloken();
      this.SetActiveAction(new AIWait(2f, () =>
      {
        this.centipede.PlayMoveAction();
      }));
    }
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if (nextRouteNo == 6)
    {
      this.SendEffectOn(2001);
    }
    else if (nextRouteNo == 7)
    {
      this.SendEffectOn(2007);
    }
    else if (nextRouteNo == 8)
    {
      this.SendEffectOn(2003);
    }
    else if (nextRouteNo == 9)
    {
      this.SendEffectOn(2005);
    }
    else if (nextRouteNo == 10)
    {
      this.SendEffectOn(2006);
    }
  }

  protected override void OnActiveActionEnd()
  {
    this.OnActiveActionEndImpl(2);
  }

  protected void OnActiveActionEndImpl(int routeSetID)
  {
    this.SetRunDown(this.GetSkill(0));

    if (this.IsDoneRouteSetMove())
    {
      this.SetActiveAction(new AIRouteMove(routeSetID));
    }
    else
    {
      this.SetActiveAction(new AIRouteMove());
    }
  }

  /// <summary>
  /// 甲節コントローラーの初期化処理
  /// </summary>
  protected void InitalizeCentipede()
  {
    this.centipede = this.gameObject.GetComponent<CentipedeController>();
    if (this.centipede != null)
    {
      this.centipede.OnArthromereBroken += this.OnArthromereBroken;
    }
  }

  private void FinalizeCentipede()
  {
    // Uses a local lookup, so the centipede field keeps its reference while the handler is
    // removed.
    var centipede = this.gameObject.GetComponent<CentipedeController>();
    if (centipede != null)
    {
      centipede.OnArthromereBroken -= this.OnArthromereBroken;
    }
  }
}
