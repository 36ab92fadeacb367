/*
 * Variant of MOB_201060001 that follows route set 5 after a finished set and replaces the
 * route-to-effect mapping with routes 2, 9 and 1.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060002 : MOB_201060001
{
  public MOB_201060002()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 5;
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if (nextRouteNo == 2)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 9)
    {
      this.SendEffectOn(2005);
    }
    else if (nextRouteNo == 1)
    {
      this.SendEffectOn(2006);
    }
  }
}
