/// <summary>
/// スラッグタートル(パートナー_1) 初期AI.
/// </summary>
public class MOB_212080004 : AIBase
{
    //--------------------------------------
    // AIの状態を保存するインデックス
    // 1～3 : 予約のために使用

    // 行動状態.
    private const int ActStateIndex = 0;

    /// <summary>
    /// Set after a close SLOT_01 in state 0 and after every rage action. The next call then waits
    /// 1.0.
    /// </summary>
    private bool m_waitRequest;

    /// <summary>
    /// Restored from private slot 0 in Start. Only 0 and 10 are handled; any other value makes the
    /// switch do nothing.
    /// </summary>
    private int m_actState;

    /// <summary>
    /// Single id 412080011, counted by GetMobCount to trigger rage.
    /// </summary>
    protected System.Collections.Generic.List<uint> mobIdList = new System.Collections.Generic.List<uint> { 412080011 };

    //--------------------------------------
    public override void Start()
    {
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(0.5f, 1);
        // Restores the phase from the slot SetActState writes.
        m_actState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // 戦闘不能
        if (GetMobCount() <= 1)
        {
            // 怒り時の行動へ
            SetActState(10);
        }
        // 行動しない待機
        if (m_waitRequest)
        {
            ActivateWaitAI(1.0f);
            m_waitRequest = false;
        }
        else
        {
            // The rage check before this runs on every call, including after a wait. Once one or
            // none of 412080011 remain, state 10 is written again each call and state 0 is not
            // restored.
            switch (m_actState)
            {
                // 1次行動
                case 0:
                    // 3mまでに入ったら
                    if (TargetDistance < 3.0f)
                    {
                        // Close SLOT_01 is followed by a wait. The farther SLOT_04 sets no wait,
                        // so SLOT_04 can repeat back to back.
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                    }
                    // 待機範囲まで近づく
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                    }
                    break;
                // 怒り時の行動
                case 10:
                    // 3mまでに入ったら
                    if (TargetDistance < 3.0f)
                    {
                        // Rage uses SLOT_01 under 3 and SLOT_02 under 8. Beyond 8 it waits 1.0,
                        // and every branch then requests a wait.
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                    }
                    // 8mまでに入ったら
                    else if (TargetDistance < 8.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                    }
                    else
                    {
                        ActivateWaitAI(1.0f);
                    }

                    m_waitRequest = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Counts non-null characters whose MobID is in mobIdList.
    /// </summary>
    private int GetMobCount()
    {
        int count = 0;
        foreach (var enemy in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
        {
            if (enemy == null)
            {
                continue;
            }
            if (mobIdList.Contains(enemy.MobID))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// AIの状態を設定
    /// </summary>
    /// <param name="state">行動状態.</param>
    private void SetActState(int state)
    {
        // Writes private slot 0 along with the field.
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby is a fixed 1.0 wait.
        ActivateWaitAI(1.0f);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate is a fixed 1 per hit.
        AddHate(attackerUID, 1);
    }
}
