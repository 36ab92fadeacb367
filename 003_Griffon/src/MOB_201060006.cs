/*
 * Variant that picks route set 3 after a finished set. Its OnSetNextRoot replaces the parent's
 * entirely and maps routes 11 through 15 to effects, with 12 and 15 sharing ID 2002.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060006 : MOB_201060002
{
  public MOB_201060006()
  {

  }

  public override void OnAIStart()
  {
    base.OnAIStart();

    this.routeNo = 3;
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if (nextRouteNo == 11)
    {
      this.SendEffectOn(2008);
    }
    else if (nextRouteNo == 12)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 13)
    {
      this.SendEffectOn(2006);
    }
    else if (nextRouteNo == 14)
    {
      this.SendEffectOn(2004);
    }
    else if (nextRouteNo == 15)
    {
      this.SendEffectOn(2002);
    }
  }
}
