/*
 * Variant using route set 7; its own mapping fully replaces the parent's, and routes 12 and 15
 * start the same effect ID 2002 while route 11 starts 2008.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060004 : MOB_201060002
{
  public MOB_201060004()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 7;
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if (nextRouteNo == 12)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 1)
    {
      this.SendEffectOn(2006);
    }
    else if (nextRouteNo == 15)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 11)
    {
      this.SendEffectOn(2008);
    }
  }
}
