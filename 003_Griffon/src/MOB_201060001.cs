/*
 * Centipede-type mob AI that slows by a fixed table of segment counts and takes the route set used
 * after a finished set from routeNo, which subclasses reassign. OnAIStart builds the route list,
 * subscribes to the CentipedeController break event and chooses the first move before routeNo is
 * assigned, so the value set there applies from the next OnActiveActionEnd on. A break during
 * route movement slows the mob, plays the break animation and holds it in a 2-second wait.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060001 : AIBase
{
  private bool isRunAway;
  
  /// <summary>
  /// RouteSetのID
  /// </summary>
  protected int routeNo;

  public MOB_201060001()
  {

  }

  public override void OnAIStart()
  {
    this.InitRouteSetList();
    this.InitalizeCentipede();
    this.OnActiveActionEnd();

    this.routeNo = 4;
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
    if (this.NowAction.Equals(AIACTION.ROUTEMOVE))
    {
      this.DecelerateCentipede();
      this.centipede.PlayArthromereBloken();
      this.SetActiveAction(new AIWait(2f, () =>
        {
          this.centipede.PlayMoveAction();
        }));
    }
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    // Each listed route number starts its own effect ID; any other route starts none.
    if (nextRouteNo == 16)
    {
      this.SendEffectOn(2001);
    }
    else if (nextRouteNo == 17)
    {
      this.SendEffectOn(2006);
    }
    else if (nextRouteNo == 18)
    {
      this.SendEffectOn(2002);
    }
    else if (nextRouteNo == 19)
    {
      this.SendEffectOn(2007);
    }
  }

  protected override void OnActiveActionEnd()
  {
    this.SetRunDown(this.GetSkill(0));

    if (this.IsDoneRouteSetMove())
    {
      this.SetActiveAction(new AIRouteMove(this.routeNo));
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
    this.centipede = this.gameObject.GetComponent<CentipedeController>();
    if (this.centipede != null)
    {
      this.centipede.OnArthromereBroken -= this.OnArthromereBroken;
    }
  }

  /// <summary>
  /// センチピードを減速
  /// </summary>
  private void DecelerateCentipede()
  {
    // Recomputed on every break from the current HP rate, with no cap on how many breaks apply.
    int artgromereNumber = CentipedeController.GetArtgromereNumber((float)this.battleData.NowHp / this.battleData.MaxHp);

    // Stays null for counts above 8, leaving MoveSpeed unchanged. Example: WalkSpeed 5 with 7
    // segments left gives 5 × 0.77 = 3.85; 6 or fewer always gives 0.66.
    float? speedRate = null;

    if (artgromereNumber == 8)
    {
      speedRate = 0.88f;
    }
    else if (artgromereNumber == 7)
    {
      speedRate = 0.77f;
    }
    else if (artgromereNumber <= 6)
    {
      speedRate = 0.66f;
    }

    if (speedRate != null)
    {
      this.battleData.MoveSpeed = this.battleData.mobData.WalkSpeed * (float)speedRate;
    }
  }
}
