/*
 * Drives a centipede-type mob along route sets and reacts when its segments break. OnAIStart
 * builds the route set list, subscribes OnArthromereBroken to the CentipedeController on the same
 * object and picks the first route move; OnAIDestroy removes that subscription. Each finished
 * action queues the next AIRouteMove, passing 1 once the current route set is done. A break during
 * route movement lowers MoveSpeed, plays the break animation and holds the mob in a 2-second wait
 * before the move animation restarts.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　センチピード
/// </summary>
public class MOB_201060000 : AIBase
{
  private bool isRunAway;
  /// <summary>
  /// Number of breaks handled during route movement; the slowdown is applied only while this is
  /// below 3 (counts 0, 1 and 2), later breaks leave the speed as it is.
  /// </summary>
  private int m_downCount;

  public MOB_201060000()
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
    if (this.NowAction.Equals(AIACTION.ROUTEMOVE))
    {
      this.DecelerateCentipede();
      this.centipede.PlayArthromereBloken();
      // Replaces the route move with a 2-second wait whose callback restarts the move animation.
      this.SetActiveAction(new AIWait(2f, () => 
      { 
        this.centipede.PlayMoveAction();
      }));
    }
  }

  protected override void OnSetNextRoot(uint nextRouteNo)
  {
    if(nextRouteNo == 0)
    {
      this.SendEffectOn(2001);
    }
    else if (nextRouteNo == 1)
    {
      this.SendEffectOn(2006);
    }
    else if(nextRouteNo == 2)
    {
      this.SendEffectOn(2002);
    }
    else if(nextRouteNo == 3)
    {
      this.SendEffectOn(2005);
    }
    else if(nextRouteNo == 4)
    {
      this.SendEffectOn(2004);
    }
  }

  protected override void OnActiveActionEnd()
  {
    this.SetRunDown(this.GetSkill(0));

    if(this.IsDoneRouteSetMove())
    {
      this.SetActiveAction(new AIRouteMove(1));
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
    if(this.centipede != null)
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
  /// ボス減速処理
  /// </summary>
  private void DecelerateCentipede()
  {
    int artgromereNumber = CentipedeController.GetArtgromereNumber((float)this.battleData.NowHp / this.battleData.MaxHp);

    if (this.m_downCount < 3)
    {
      // The float cast avoids integer division: if the segment count is half of
      // MaxArthromereCount, MoveSpeed becomes half of WalkSpeed.
      float speedRate = (float)artgromereNumber / CentipedeController.MaxArthromereCount;

      this.battleData.MoveSpeed = this.battleData.mobData.WalkSpeed * speedRate;
    }

    this.m_downCount++;
  }
}
