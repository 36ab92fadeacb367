/// <summary>
/// ロントロック(特攻_2) 初期AI.
/// </summary>
public class MOB_212120004 : AIBase
{
    //--------------------------------------
    // 行動状態を保存するインデックス
    private const int ActStateIndex = 1;

    // 爆破フラグ
    private bool destructFrag;

    private bool m_waitRequest;

    // 爆発済みのフラグ.
    private bool isBombingDone = false;

    /// <summary>
    /// Phases: 0 random move, 1 a 1.9 wait, 2 self-destruct, 3 waiting after the bomb. The value is
    /// stored in private slot 1.
    /// </summary>
    private int m_ActState;

    //--------------------------------------
    public override void Start()
    {
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(0.5f, 1);
        // Restores the phase from private slot 1, the slot SetActState writes.
        m_ActState = GetPrivateParam(ActStateIndex);
        // Registers OnChildActiveAction with SetLeaderOrder. Only calls with number 0 move this
        // unit toward self-destruct.
        SetLeaderOrder("MOB_200172105", OnChildActiveAction);
    }

    /// <summary>
    /// 子が行動するときの処理.
    /// </summary>
    /// <param name="no">子の識別ID.</param>
    protected override void OnChildActiveAction(int no)
    {
        // Number 0 sets state 1 and clears any pending wait, so the next EnemyAttack call begins
        // the 1.9 wait.
        if (no == 0)
        {
            // 自爆用
            SetActState(1);
            // Clearing the flag keeps a pending wait from delaying the countdown.
            m_waitRequest = false;
        }
        else
        {
            // クイーンローゼットの待機
            ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.0f));
        }
    }

    /// <summary>
    /// 行動終了時（リアクション後）の処理.
    /// </summary> 
    protected override void OnActiveActionEnd()
    {
        // プレイヤーが近くにいる場合は爆発
        if (this.destructFrag)
        {
            // OnBombing runs once. Later action ends do nothing, because the base handler is
            // skipped while destructFrag is true.
            if (!this.isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                this.isBombingDone = true;
            }
        }
        else
        {
            base.OnActiveActionEnd();
        }
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // 行動しない待機
        if (m_waitRequest)
        {
            // A fixed 0.5 wait that follows each random move in state 0.
            ActivateWaitAI(0.5f);
            m_waitRequest = false;
        }
        else{
            switch (m_ActState){
                // 待機開始
                case 0:
                    // With fixed 0.5 values, it wanders around the current position until number 0
                    // arrives through OnChildActiveAction.
                    SetActiveAction(
                        new AIMoveRandomlyRange( 0.5f,
                                                 0.5f,
                                                 GetMyPosition() ) // 移動可能位置
                    );
                    m_waitRequest = true;
                    break;
                // 1.9秒まち
                case 1:
                    // The 1.9 wait, then state 2, so self-destruct starts on the following call.
                    ActivateWaitAI(1.9f);
                    SetActState( 2 );
                    break;
                // 自爆
                case 2:
                    // The state is set to 3 before bombing, so every later call goes to the
                    // waiting state.
                    SetActState( 3 );
                    SetBombing();
                    break;
                // 自爆後の待機
                case 3:
                    // After self-destruct it only waits 1.5–2.0 on each call.
                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                    break;
            }
        }
    }

    /// <summary>
    /// 自爆を開始する
    /// </summary>
    private void SetBombing()
    {
        // 爆発
        ActivateSkillAttackAI(AISKILL.SLOT_01);
        // Switches action-end handling to the one-time OnBombing call.
        destructFrag = true;
        // Disables the DamageCollision child if present; if it is not found, this step is skipped.
        var dmgColObj = transform.Find("DamageCollision");
        if (dmgColObj != null)
        {
            dmgColObj.gameObject.SetActive(false);   // 当たり判定を消去
        }

    }

    /// <summary>
    /// AIの状態を設定
    /// </summary>
    /// <param name="state">行動状態.</param>
    private void SetActState(int state)
    {
        // Writes private slot 1 along with the field.
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby moves randomly with the wider ranges.
        SetActiveAction(
            new AIMoveRandomlyRange( UnityEngine.Random.Range( 1.0f, 1.5f ),
                                     UnityEngine.Random.Range( 2.0f, 2.5f ),// 動き幅調整用
                                     GetMyPosition() ) // 移動可能位置
        );
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by the full damage dealt.
        AddHate(attackerUID, (int)damage);
    }
}
