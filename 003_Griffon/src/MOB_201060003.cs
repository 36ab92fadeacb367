/*
 * Derives from MOB_201060002 but uses route set 6 and starts effects only on routes 12 and 1; the
 * parent's mapping is not reused.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060003 : MOB_201060002
{
  public MOB_201060003()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 6;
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
  }
}
