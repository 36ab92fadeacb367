/*
 * Behaviour tree action node that stays running while the unit's current HP is below its maximum
 * and succeeds once it is full. It changes no HP itself.
 */
using BehaviourTreeAI;

public class RecoverBehaviour : ActionNode
{
  private AIBase m_objAI;

  public RecoverBehaviour(AIBase ai)
  {
    m_objAI = ai;
  }

  protected override BehaviourTreeStatus UpdateActionNodeBehaviour()
  {
    if(m_objAI.battleData.NowHp < m_objAI.battleData.MaxHp)
    {
      return BehaviourTreeStatus.RUNNING;
    }
    else
    {
      return BehaviourTreeStatus.SUCCESS;
    }
  }
}
