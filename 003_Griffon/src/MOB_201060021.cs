/*
 * Reuses the MOB_201060020 behaviour with route set 3 through OnActiveActionEndImpl and its own
 * mapping of routes 11 to 15 to effect IDs, where 12 and 15 share 2002.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060021 : MOB_201060020
{
  public MOB_201060021()
  {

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

  protected override void OnActiveActionEnd()
  {
    this.OnActiveActionEndImpl(3);
  }
}
