/*
 * Variant using route set 8, with effect IDs for routes 2, 3 and 14 replacing those of
 * MOB_201060002. Other routes start no effect.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060005 : MOB_201060002
{
  public MOB_201060005()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 8;
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if (nextRouteNo == 2)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 3)
    {
      this.SendEffectOn(2005);
    }
    else if (nextRouteNo == 14)
    {
      this.SendEffectOn(2004);
    }
  }
}
