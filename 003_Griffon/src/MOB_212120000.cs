/// <summary>
/// ロントロック(集合) 初期AI.
/// </summary>
public class MOB_212120000 : AIBase
{
    // 爆破フラグ
    private bool destructFrag;

    /// <summary>
    /// Set after an approach or a random move, so the next call waits 1.5–2.0.
    /// </summary>
    private bool m_waitRequest;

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
            // OnBombing runs once, with its own object id. Later action ends do nothing, since the
            // base handler is skipped while destructFrag is true.
            if (!this.isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                this.isBombingDone = true;
            }
        }
        else
        {
            // Until self-destruct starts, action ends go to the base handling.
            base.OnActiveActionEnd();
        }
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // A pending wait comes before any distance check, so self-destruct starts only on a call
        // that finds no wait pending.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
        }
        // 1.5mまでに入ったら
        else if (TargetDistance < 1.5f)
        {
            // Under 1.5 it starts self-destruct. No wait is requested, and the bombing itself
            // fires when this action ends.
            SetBombing();
        }
        else if (TargetDistance < 4.0f)
        {
            // Between 1.5 and 4 it approaches; beyond 4 it moves randomly. Both then request a
            // wait.
            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
            m_waitRequest = true;
        }
        else
        {
            SetActiveAction(
                new AIMoveRandomlyRange( UnityEngine.Random.Range( 0.3f, 0.5f ),
                                         UnityEngine.Random.Range( 0.2f, 0.4f ),// 動き幅調整用
                                         GetMyPosition() ) // 移動可能位置
            );
            m_waitRequest = true;
        }
    }

    /// <summary>
    /// 自爆を開始する
    /// </summary>
    private void SetBombing()
    {
        // 爆発
        ActivateSkillAttackAI(AISKILL.SLOT_01);
        // Marks self-destruct so OnActiveActionEnd calls OnBombing instead of the base handler.
        destructFrag = true;
        // Disables the DamageCollision child if there is one. If it is not found, this step is
        // skipped.
        var dmgColObj = transform.Find("DamageCollision");
        if (dmgColObj != null)
        {
            dmgColObj.gameObject.SetActive(false);   // 当たり判定を消去
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby moves randomly around the current position with larger ranges (1.0–1.5,
        // 2.0–2.5).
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
