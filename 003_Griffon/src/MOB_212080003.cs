/// <summary>
/// スラッグタートル(リーダー) 初期AI.
/// </summary>
public class MOB_212080003 : AIBase
{
    //--------------------------------------
    // AIの状態を保存するインデックス
    // 1～3 : 予約のために使用

    // 行動状態.
    private const int ActStateIndex = 0;

    /// <summary>
    /// Requests a 2.0 wait. It is set after a protection that interrupts the side attacks and after
    /// each rage action other than a rage-state protection.
    /// </summary>
    private bool m_waitRequest;

    /// <summary>
    /// Requests the shorter 0.8 wait that follows each side attack in states 1 and 2.
    /// </summary>
    private bool m_waitRequest2;

    // 行動回数
    private int m_actionCount;

    private int m_actState;

    /// <summary>
    /// Protection fires once m_actionCount exceeds this value. A value of 2 allows three side
    /// attacks first; 1 allows two. It is re-rolled at each such protection.
    /// </summary>
    private int m_MoveCount = 2;

    /// <summary>
    /// Holds the single id 412080011 that GetMobCount counts to decide rage.
    /// </summary>
    protected System.Collections.Generic.List<uint> mobIdList = new System.Collections.Generic.List<uint> { 412080011 };

    //--------------------------------------
    public override void Start()
    {
        // After hate setup, m_actState is restored from private slot 0, the slot SetActState
        // writes.
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(0.5f, 1);
        m_actState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // 左右移動用
        int target = UnityEngine.Random.Range(0, 100);
        // Captured before any move this call. State 0 chooses its first side from this starting
        // position.
        UnityEngine.Vector3 leaderPos = GetMyPosition();

        // 戦闘不能
        if (m_actState != 10 && GetMobCount() <= 1)
        {
            // 怒り時の行動へ
            SetActState(10);
            // With one or none of 412080011 left, it enters rage state 10 once and clears
            // both waits, so it acts at once.
            m_waitRequest = false;
            m_waitRequest2 = false;
        }
        // 行動しない待機
        if (m_waitRequest)
        {
            // Clearing both flags means a request produces exactly one wait, even if both were
            // set.
            ActivateWaitAI(2.0f);
            m_waitRequest = false;
            m_waitRequest2 = false;
        }
        // 攻撃後の短い待機
        else if (m_waitRequest2)
        {
            ActivateWaitAI(0.8f);
            m_waitRequest2 = false;
            m_waitRequest = false;
        }
        // クエンス（移動）
        else if (m_actionCount > m_MoveCount)
        {
            // プロテクションを使用
            ActivateSkillAttackAI(AISKILL.SLOT_02);
            // Resets the counter and re-rolls the threshold. Example: a roll of 30 gives
            // m_MoveCount 2, so three more side attacks come before the next protection.
            m_waitRequest = true;
            m_actionCount = 0;
            // 2分の1でクエンスの回数を変化
            if (target < 50) m_MoveCount = 2;
            else m_MoveCount = 1;
        }
        else
        {
            // This switch runs only when no wait is pending and the outer count check did not
            // fire; that check is evaluated first in every state, 10 included.
            switch (m_actState)
            {
                // 1次行動
                case 0:
                    // クエセル移動を行う
                    ActivateMoveAI(new UnityEngine.Vector3(0.1f, 0f, 0f), GetMyPosition(), 1.0f);
                    // Zの値が0以下だったら
                    if (leaderPos.z <= 0)
                    {
                        // 左行動開始
                        SetActState(2);
                    }
                    else
                    {
                        // 右行動開始
                        SetActState(1);
                    }
                    // State 0 runs once: a small x move, then state 2 if z is 0 or less, else
                    // state 1.
                    break;

                // 2次行動 右アタック
                case 1:
                    // States 1 and 2 alternate SLOT_06 and SLOT_07. Each one counts toward
                    // protection and requests the 0.8 wait.
                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                    SetActState(2);
                    ++m_actionCount;
                    m_waitRequest2 = true;
                    break;

                // 3次行動 左アタック
                case 2:
                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                    SetActState(1);
                    ++m_actionCount;
                    m_waitRequest2 = true;
                    break;

                // 怒り時の行動
                case 10:
                    // 自分自身の攻撃4回につき1回プロテクションを使用
                    if (m_actionCount > 3)
                    {
                        // プロテクションを使用
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_actionCount = 0;
                        // This early break leaves m_waitRequest unset, so the call after a
                        // rage-state protection acts immediately.
                        break;
                    }
                    // 3mまでに入ったら
                    else if (TargetDistance < 3.0f)
                    {
                        // Rage ranges: under 3 uses SLOT_01, under 10 uses SLOT_03, and both
                        // count. Farther away it waits 1.0 without counting.
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        ++m_actionCount;
                    }
                    else if (TargetDistance < 10.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        ++m_actionCount;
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
    /// Counts non-null characters whose MobID is in mobIdList. A result of 0 or 1 triggers rage in
    /// EnemyAttack.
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
        // Mirrors the state to private slot 0 so Start restores it.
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
