/// <summary>
/// クックタートル(リーダー) 初期AI.
/// </summary>
public class MOB_212080000 : AIBase
{
    //--------------------------------------
    // AIの状態を保存するインデックス
    // 1～3 : 予約のために使用

    // 行動状態.
    private const int ActStateIndex = 0;

    // 未所属のプレイヤーキャラを認識する半径.
    private const float SensorDistance = 8.0f;

    /// <summary>
    /// Low-HP phase. It cycles 0 → 1 → 2 → 0 and is mirrored to private slot 0 by SetActState.
    /// </summary>
    private int m_actState;

    /// <summary>
    /// Counts SLOT_03 uses in state 0. Two of them move to state 1. Approaches do not count, and
    /// this counter is not stored in a private slot.
    /// </summary>
    private int State0ActionCount = 0;

    /// <summary>
    /// Counts every call made in state 1, whether it attacked or waited. At four calls the phase
    /// moves to state 2.
    /// </summary>
    private int State1ActionCount = 0;

    /// <summary>
    /// Starts true, so the first EnemyAttack call only faces the target and waits.
    /// </summary>
    private bool m_waitRequest = true;

    //キャラクター間のアラインを合わせる用の位置
    UnityEngine.Vector3 previousPosition = UnityEngine.Vector3.zero;

    //--------------------------------------
    public override void Start()
    {
        // After hate setup and the range sensor, m_actState is restored from private slot 0, so
        // the low-HP phase comes from the stored value.
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(1.0f, 8);
        StartRangeSenser(0.5f);

        //行動状態を取得
        m_actState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // Each attack branch sets m_waitRequest, so the next call faces the target and waits
        // 1.5–2.0 before acting again.
        if(m_waitRequest)
        {
            // 待機優先
            FaceEnemy();
            ActivateWaitAI(UnityEngine.Random.Range( 1.5f, 2.0f ));
            m_waitRequest = false;
        }
        else if( UnityEngine.Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) > 2.0f )
        {
            // A z gap over 2 takes priority over attacking. Example: previousPosition z is 0 and
            // own z is 5. The values differ, so it records 5 and aligns. If z is still 5 on the
            // next call, it approaches instead.
            if(previousPosition.z != GetMyPosition().z)
            {
                previousPosition = GetMyPosition();
                //Zの位置を合わせる
                ActivateAlignAxisZAI( UnityEngine.Random.Range( 0.5f, 0.6f ) );
            }
            else
            {
                ActivateApproachAI( 3.0f, UnityEngine.Random.Range( 0.5f, 0.6f ) );
            }
        }
        else
        {
            //HP70%超 行動ケース1
            if (GetHpRate() > 70)
            {
                // 3.5mまでに入ったら
                if (TargetDistance <= 3.5f)
                {
                    // The count covers non-player characters within 8 on another team, not only
                    // those within 3.5. More than one gives Probability(70) to SLOT_05. Otherwise
                    // Probability(65) goes to SLOT_01.
                    if (getEnemyInRangeCount() > 1)
                    {
                        // 範囲内に2人以上いたら範囲攻撃
                        if (Probability(70))
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                        else
                        {
                            // 範囲内に2人以上いたら噛み付き
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                    }
                    else
                    {
                        if (Probability(65)) {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                        else {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                    }
                }
                // 7.5mまでに入ったら
                else if (TargetDistance <= 7.5f)
                {
                    if (UnityEngine.Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) <= 2.5f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                    }
                }
                // Set even when the target is beyond 7.5 and nothing was fired, so the next call
                // still waits.
                m_waitRequest = true;
            }
            else
            {
                // At 70% HP or less, the three-phase cycle runs instead of the HP-above-70 logic.
                switch (m_actState)
                {
                    // 1次行動
                    case 0:
                        // 6.5mまでに入ったら
                        if (TargetDistance <= 6.5f){
                            // Only a SLOT_03 use counts toward the two needed to leave state 0.
                            // Example: attack (count 1), approach, attack (count 2), then state 1.
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                            ++State0ActionCount;
                            m_waitRequest = true;
                        } else {
                            ActivateApproachAI(3.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                        }

                        // 3のショックウェイブを2回したら
                        if (State0ActionCount >= 2)
                        {
                            State0ActionCount = 0;
                            SetActState(1);
                        }
                        break;

                    // 2次行動
                    case 1:
                        // 3.5mまでに入ったら
                        if (TargetDistance <= 3.5f) {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        } else {
                            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                        }

                        m_waitRequest = true;
                        // Counted after either branch. So four calls, attack or wait, end state 1.
                        ++State1ActionCount;
                        // 4回行動したら
                        if (State1ActionCount >= 4)
                        {
                            State1ActionCount = 0;
                            SetActState(2);
                        }
                        break;

                    // 3次行動
                    case 2:
                        // 3.5mまでに入ったら
                        if (TargetDistance <= 3.5f)
                        {
                            if (getEnemyInRangeCount() > 1)
                            {
                                // 範囲内に2人以上いたら範囲攻撃
                                ActivateSkillAttackAI(AISKILL.SLOT_05);
                            }
                            else
                            {
                                // 範囲内に1人以下なら噛み付き
                                ActivateSkillAttackAI(AISKILL.SLOT_01);
                            }
                        }
                        // 6.5mまでに入ったら
                        else if (TargetDistance <= 6.5f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                        }
                        // State 2 lasts one call, then goes back to state 0. Count 0 is reset when
                        // leaving state 0 and count 1 when leaving state 1, so each phase starts
                        // fresh.
                        m_waitRequest = true;
                        SetActState(0);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby is a 1.5–2.0 wait.
        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by the full damage dealt.
        AddHate(attackerUID, (int)damage);
    }

    /// <summary>
    /// AIの状態を設定
    /// </summary>
    /// <param name="state">行動状態.</param>
    private void SetActState(int state)
    {
        // Keeps the field and private slot 0 in step, so Start restores the same phase.
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }

    /// <summary>
    /// Counts characters within SensorDistance (8) that are on another team and are not a player,
    /// not excluded from hate, and not a destruction object.
    /// </summary>
    private int getEnemyInRangeCount()
    {
        int count = 0;

        // キャラリストから距離で判定
        foreach (var enemy in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
        {
            // Null entries in the character list are skipped rather than counted.
            if (enemy == null) continue;

            //自身の攻撃対象を判定
            if (UnityEngine.Vector3.Distance(CachedTransform.position, enemy.CachedTransform.position) <= SensorDistance &&
                enemy.TeamId != battleData.TeamId &&
                //プレイヤーでなければ
                false == enemy.IsPlayer &&
                //ヘイトアクションから除外する。
                false == enemy.cantHateTarget &&
                //破壊オブジェクト
                false == enemy.IsDestructionObject)
            {
                ++count;
            }
        }

        // Example: two such mobs at 3 and 7 and one at 9 give a count of 2, which is enough for
        // the more-than-one branch.
        return count;
    }

}
