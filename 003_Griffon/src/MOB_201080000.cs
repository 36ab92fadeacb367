/*
 * Enemy AI run as a state machine held in m_ActState and saved to private parameter 2: 0 normal
 * attack, 1 after an attack, 2 self-destruct, 3 jitter movement. EnemyAttack acts by state and
 * distance once z is aligned; state 3 is driven from Update by a behaviour tree whose running node
 * ID is saved to a short private parameter and restored in Start. Damage that brings the HP rate
 * to 35 or below switches to state 2, which starts the SLOT_02 skill and, when that action ends,
 * calls OnBombing once.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// ヤスオ
/// </summary>
public class MOB_201080000 : AIBase
{
  private const float ATTACK_NEAR_DISTANCE = 3.0f;
  private const float ATTACK_MID_DISTANCE = 5.0f;

  private const int JITTER_MOVEMENT_STATE = 3;	// ジリジリ動く状態の値

  /// <summary>
  /// 行動状態を保存する privateParamsのインデックス
  /// </summary>
  private const int ActStateIndex = 2;

  private bool m_waitRequest = false;
  private int m_ActState = 0;   // 行動状態
  /// <summary>
  /// Set by SetBombing; from then on finished actions lead to the bomb instead of the base handler.
  /// </summary>
  private bool destructFrag;
  private int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

  private PrioritySelectorNode m_rootBehaviour;

  public MOB_201080000()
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

  private bool isBombingDone = false;
  protected override void OnActiveActionEnd()
  {
    // ジリジリ動く状態ならスルー
    if (this.m_ActState == JITTER_MOVEMENT_STATE)
    {
      // In jitter state the behaviour tree drives movement from Update, so the base handler is
      // skipped.
      return;
    }

    if(this.destructFrag)
    {
      if (!this.isBombingDone)
      {
        // たら〜 れ〜 ん 爆弾
        this.OnBombing(this.battleData.ObjectID);
        this.isBombingDone = true;
      }
    }
    else
    {
      base.OnActiveActionEnd();
    }
  }

  protected override void EnemyAttack()
  {
    if (this.m_waitRequest == true)
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
      this.m_waitRequest = false;
      return;
    }

    // When the z gap is 0.5 units or more, it aligns first and chooses no attack this call.
    if (Mathf.Abs(GetMyPosition().z - this.TargetObject.CachedTransform.position.z) >= 0.5f)
    {
      this.ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
      return;
    }

    // 追跡時は移動状態にする
    this.SwitchMoveMode(MOVEMODE.MOVE);

    // State 3 has no case here because Update handles it.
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
          // 60% of mid-range decisions start jitter movement; the rest use SLOT_01 and move to
          // state 1.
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
        // After an attack, 30% start jitter movement; otherwise it backs off 2.5 and the state
        // returns to 0.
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

      case 2: // とどめスキル
        {
          this.SetBombing();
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

  private void SetBombing()
  {
    this.ActivateSkillAttackAI(AISKILL.SLOT_02);
    this.destructFrag = true;

    // ダメージ判定削除（フリーズ回避のために追加）
    var coll = this.transform.Find("DamageCollision");
    if (coll != null)
    {
      coll.gameObject.SetActive(false);
    }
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

      // While jittering the tree ticks every frame; once the target is under 3 units the fixed
      // facing is released, the movement stopped and SLOT_03 started, entering state 1.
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
    // The selector gives the dash child priority; the plain move child is the fallback.
    this.m_rootBehaviour.SetChildNode(0, new TrueFalseDecorator(randomDashMode, 1.0f, 0.5f));	// 走るのは50％の確立
    this.m_rootBehaviour.SetChildNode(1, randomMoveMode);
    this.m_rootBehaviour.InitializeID(0);

    // privateParamsに前回のノードIDを保存しておき
    // ランダムな動きを引き継ぐ
    uint lastNodeID = (uint)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
    this.m_rootBehaviour.CheckAndSetRunningNode((uint)lastNodeID);
  }

  /// <summary>
  /// ジリジリ動くの更新
  /// </summary>
  private void UpdateJitterMovement()
  {
    // Reset before every tick, then the new running node ID is written back so Start can restore
    // it.
    this.m_rootBehaviour.Reset();

    //ビヘイビアツリーの更新
    BehaviourTreeResult result = this.m_rootBehaviour.UpdateBehaviour();

    // privateParamsに今回のランダムな動きの前回のノードIDを保存
    SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    // Integer division: a 25-damage hit adds 2 hate, and hits under 10 add none.
    this.AddHate(attackerUID, (int)damage / 10);

    // State 2 is set on the hit that brings the HP rate to 35 or below; the next EnemyAttack that
    // gets past the wait and z checks starts the bomb skill.
    if (this.GetHpRateForAddDamage(damage) <= 35)
    {
      this.SetActState(2);
    }
  }

  #endregion

  #region こちらを向いてジリジリ動く

  private void ActivateJitterMovement()
  {
    this.battleData.StateCtrl.IsFixedObjectDirectionForControl = true;
    this.SetActState(JITTER_MOVEMENT_STATE);
  }

  #endregion
}
