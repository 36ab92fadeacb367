/*
 * Enemy AI run as a small state machine in m_ActState, saved to private parameter 2: 0 normal
 * attack, 1 after an attack, 3 jitter movement. EnemyAttack first serves any pending pause, then
 * aligns z with the target, then acts by state and distance. Jitter movement is ticked from Update
 * by a behaviour tree of dash and move nodes; its running node ID goes to a short private
 * parameter so InitJitterMovement can resume it in Start.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// ヤスオ
/// </summary>
public class MOB_201080001 : AIBase
{
  private const float ATTACK_NEAR_DISTANCE = 3.0f;
  private const float ATTACK_MID_DISTANCE = 5.0f;

  private const int JITTER_MOVEMENT_STATE = 3;	// ジリジリ動く状態の値

  /// <summary>
  /// 行動状態を保存する privateParamsのインデックス
  /// </summary>
  private const int ActStateIndex = 2;

  /// <summary>
  /// Set after each attack so the next EnemyAttack pauses 1–1.5 s instead of acting.
  /// </summary>
  private bool m_waitRequest = false;
  private int m_ActState = 0;   // 行動状態
  private int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

  private PrioritySelectorNode m_rootBehaviour;

  public MOB_201080001()
  {
  }

  public override void Start()
  {
    base.Start();

    this.ChoiceTargetFunction = this.IsHatePeak;

    // ヘイト関連
    this.AddUpdateHateForRange(1.0f, 5);

    this.InitJitterMovement();

    // 読み出し
    this.m_ActState = this.GetPrivateParam(ActStateIndex);

  }

  public override void OnDead()
  {
    base.OnDead();

    // ビヘイビアツリーの初期化
    this.m_rootBehaviour.Init();
  }

  protected override void OnActiveActionEnd()
  {
    // ジリジリ動く状態ならスルー
    if (this.m_ActState == JITTER_MOVEMENT_STATE)
    {
      // While jittering, movement comes from the tree in Update, so the base handler is skipped.
      return;
    }

    base.OnActiveActionEnd();
  }

  protected override void EnemyAttack()
  {
    if (this.m_waitRequest == true)
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
      this.m_waitRequest = false;
      return;
    }

    // When the z gap is 0.5 units or more, it aligns first and makes no attack this call.
    if (Mathf.Abs(GetMyPosition().z - this.TargetObject.CachedTransform.position.z) >= 0.5f)
    {
      this.ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
      return;
    }

    // 追跡時は移動状態にする
    this.SwitchMoveMode(MOVEMODE.MOVE);

    // State 3 has no case; Update handles it.
    switch (this.m_ActState)
    {
      case 0: // 通常攻撃
        if (this.TargetDistance < 3.0f) // 近距離⇒近距離攻撃へ
        {
          this.ActivateSkillAttackAI(AISKILL.SLOT_03);
          this.m_waitRequest = true;
          this.SetActState(1);

        }
        else if (this.TargetDistance < 5.0f)	// 中距離⇒行動状態に応じた行動
        {
          // 60% of mid-range decisions (3 to 5 units) jitter; the rest use SLOT_01 and enter state
          // 1.
          if (this.Probability(60))	// ジリジリ動く
          {
            this.ActivateJitterMovement();
          }
          else	// 中距離攻撃へ
          {
            this.ActivateSkillAttackAI(AISKILL.SLOT_01);
            this.m_waitRequest = true;

            this.SetActState(1);
          }
        }
        else	// 遠距離⇒対象へ近づく
        {
          this.ActivateApproachAI(UnityEngine.Random.Range(0.5f, 0.6f));
        }
        break;

      case 1: // 後ろに飛んだ直後
        // 30% jitter again; otherwise it backs off 2.5 and returns to state 0.
        if (this.Probability(30))	// ジリジリ動く
        {
          this.ActivateJitterMovement();
        }
        else    // 対象から離れる
        {
          this.ActivateMoveBackwardsAI(2.5f);
          this.SetActState(0);
        }
        break;
    }
  }

  protected override void EnemyStandby()
  {
    this.SetActiveAction(
      new AIMoveRandomlyRange(
          UnityEngine.Random.Range(1.0f, 1.5f)
        , UnityEngine.Random.Range(2.0f, 2.5f),
        this.GetMyPosition()));
  }

  /// <summary>
  /// 状態を変更する
  /// </summary>
  /// <param name="state"></param>
  private void SetActState(int state)
  {
    this.m_ActState = state;
    this.SetPrivateParam(ActStateIndex, this.m_ActState);
  }

  protected override void Update()
  {
    base.Update();

    // ジリジリ動く状態なら
    if (this.m_ActState == JITTER_MOVEMENT_STATE)
    {
      // ビヘイビアツリーの更新
      this.UpdateJitterMovement();

      // A target under 3 units ends jitter: facing is released, the running action stopped and
      // SLOT_03 started, so Update leaves state 3 for state 1.
      if (this.TargetDistance < 3.0f) // 近距離ならと動作中断
      {
        this.battleData.StateCtrl.IsFixedObjectDirectionForControl = false;
        this.StopActiveAction();
        this.ActivateSkillAttackAI(AISKILL.SLOT_03);
        this.m_waitRequest = true;
        this.SetActState(1);
      }
    }
  }

  #region ジリジリ動くの実装

  /// <summary>
  /// ジリジリ動くのＢＥ初期化
  /// </summary>
  private void InitJitterMovement()
  {
    // 一定時間行動
    BaseNode randomMoveMode = new RandomMoveBehaviour(this, 0.1f, MOVEMODE.MOVE);

    // 一定時間走り
    BaseNode randomDashMode = new RandomMoveBehaviour(this, 0.3f, MOVEMODE.DASH);

    // ランダムに動く
    this.m_rootBehaviour = new PrioritySelectorNode(2);
    // The dash child has priority; plain move is the fallback.
    this.m_rootBehaviour.SetChildNode(0, new TrueFalseDecorator(randomDashMode, 1.0f, 0.5f));	// 走るのは50％の確立
    this.m_rootBehaviour.SetChildNode(1, randomMoveMode);
    this.m_rootBehaviour.InitializeID(0);

    // privateParamsに前回のノードIDを保存しておき
    // ランダムな動きを引き継ぐ
    uint lastNodeID = (uint)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
    // Resumes the node last saved by UpdateJitterMovement.
    this.m_rootBehaviour.CheckAndSetRunningNode((uint)lastNodeID);
  }

  /// <summary>
  /// ジリジリ動くの更新
  /// </summary>
  private void UpdateJitterMovement()
  {
    // Reset each tick, then the running node ID is saved for the next Start.
    this.m_rootBehaviour.Reset();

    //ビヘイビアツリーの更新
    BehaviourTreeResult result = this.m_rootBehaviour.UpdateBehaviour();

    // privateParamsに今回のランダムな動きの前回のノードIDを保存
    SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    // Integer division: 25 damage adds 2 hate, and under 10 adds none.
    this.AddHate(attackerUID, (int)damage / 10);
  }

  #endregion

  #region こちらを向いてジリジリ動く

  private void ActivateJitterMovement()
  {
    // Facing stays fixed until Update releases it when the target comes within 3 units.
    this.battleData.StateCtrl.IsFixedObjectDirectionForControl = true;
    this.SetActState(JITTER_MOVEMENT_STATE);
  }

  #endregion
}
