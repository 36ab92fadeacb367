/*
 * Variant that picks route set 2 after a finished set and maps routes 6 through 10 to effects; 7
 * and 10 both start ID 2007, and the parent's mapping is not used.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060007 : MOB_201060002
{
  public MOB_201060007()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 2;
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
      this.SendEffectOn(2007);
    }
  }
}
