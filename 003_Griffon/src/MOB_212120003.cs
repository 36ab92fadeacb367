/// <summary>
/// ロントロック(特攻_1) 初期AI.
/// </summary>
public class MOB_212120003 : AIBase
{
    //--------------------------------------
    // 行動状態を保存するインデックス
    private const int ActStateIndex = 1;

    // 爆破フラグ
    private bool destructFrag;

    /// <summary>
    /// Requests a 1.5–2.0 wait after a random move when the target is beyond 6.5.
    /// </summary>
    private bool m_waitRequest;

    /// <summary>
    /// Starts at 0 for each instance. SetActionState mirrors it to private slot 1.
    /// </summary>
    private int m_actState;

    // 爆発済みのフラグ.
    private bool isBombingDone = false;

    //--------------------------------------
    public override void Start()
    {
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(1.0f, 5);
    }

    /// <summary>
    /// 行動終了時（リアクション後）の処理.
    /// </summary> 
    protected override void OnActiveActionEnd()
    {
        // プレイヤーが近くにいる場合は爆発
        if (this.destructFrag)
        {
            // OnBombing runs once with its own object id. After that, action ends neither bomb
            // again nor reach the base handler.
            if (!this.isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                this.isBombingDone = true;
            }
        }
        else
        {
            // The base handler runs only until self-destruct starts.
            base.OnActiveActionEnd();
        }
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
        }
        else
        {
            // Two phases: 0 closes in on the target, and 1 starts self-destruct on the following
            // call.
            switch (m_actState)
            {
                case 0:
                    // 3.5mまでに入ったら
                    if (TargetDistance < 3.5f)
                    {
                        // Within 3.5 it approaches and switches to state 1. The next call after
                        // this approach starts self-destruct.
                        ActivateApproachAI(1.5f, UnityEngine.Random.Range(1.5f, 2.0f));
                        SetActionState(1);
                    }
                    // 6.5mまでに入ったら
                    else if (TargetDistance < 6.5f)
                    {
                        // Between 3.5 and 6.5 it approaches with no wait request and stays in
                        // state 0.
                        ActivateApproachAI(2.5f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                    else
                    {
                        // Beyond 6.5 it moves randomly around the current position, then waits.
                        SetActiveAction(
                            new AIMoveRandomlyRange( UnityEngine.Random.Range( 0.3f, 0.5f ), // 速度調整用 0.3f～0.5f
                                                     UnityEngine.Random.Range( 0.2f, 0.4f ), // 動き幅調整用 0.2f～0.4f
                                                     GetMyPosition() ) // 移動可能位置
                        );
                        m_waitRequest = true;
                    }
                    break;
                // 待機時間を作るため
                case 1:
                    // Self-destruct starts here. The state stays 1, and repeat bombing is
                    // prevented by isBombingDone.
                    this.SetBombing();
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
        // Routes the next action end to OnBombing instead of the base handler.
        destructFrag = true;
        // Disables the DamageCollision child if present; if absent, this step is skipped.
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
    private void SetActionState(int state)
    {
        // Writes private slot 1, not slot 0.
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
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
        // Hate is a fixed 1 per hit.
        AddHate(attackerUID, 1);
    }
}
