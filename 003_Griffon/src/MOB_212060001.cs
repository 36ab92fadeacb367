/// <summary>
/// カボチャ(ファンネル) 初期AI
/// </summary>
public class MOB_212060001 : AIBase
{
    //--------------------------------------

    // ダメージの喰らったフラグ.バック待機用
    private bool m_attacked;

    /// <summary>
    /// Set after every SLOT_03 attack. While true, the move cycle runs instead of the attack logic.
    /// </summary>
    private bool m_waitRequest;

    //行動カウンタ
    private int m_actCount;

    //移動カウンタ
    private int m_moveCount;

    //--------------------------------------
    public override void Start()
    {
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(2.0f, 3);
    }

    /// <summary>
    /// 戦闘中の敵AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // Same five-step cycle: wait 0.2–0.5, move z -1.3, wait 0.4–0.6, move z +1.3, then a final
        // wait that clears the flags.
        if ((true == m_waitRequest) || (true == m_attacked))
        {
            int target = UnityEngine.Random.Range(0, 100);
            // クエセル移動用
            // 右移動
            if (m_moveCount == 0)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.5f));
                ++m_moveCount;
            }
            else if (m_moveCount == 1)
            {
                ActivateMoveAI(new UnityEngine.Vector3(0, 0, -1.3f), GetMyPosition(), 0.7f);
                ++m_moveCount;
            }
            else if (m_moveCount == 2)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.4f, 0.6f));
                ++m_moveCount;
            }
            // 左移動
            else if (m_moveCount == 3)
            {
                ActivateMoveAI(new UnityEngine.Vector3(0, 0, 1.3f), GetMyPosition(), 0.7f);
                // A roll below 85 (of 0–99) ends the cycle next call. Otherwise it jumps back to
                // step 1 and repeats the move pair.
                if (target < 85) ++m_moveCount;
                else m_moveCount = 1;
            }
            else
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
                m_waitRequest = false;
                m_attacked = false;
                m_moveCount = 0;
            }
        }
        else
        {
            // m_actCount counts attacks and approaches; waits beyond 8 do not count. On the fourth
            // counting call (count 3) it heads for the closest MOB_212060000 instead.
            if (m_actCount < 3)
            {
                // 4mまでに入ったら
                if (TargetDistance < 4.0f)
                {
                    // ボディアタック
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    m_waitRequest = true;
                    ++m_actCount;
                }
                // 待機範囲まで近づく
                else if (TargetDistance < 8.0f)
                {
                    // Approaching counts as an action, so three approaches alone also trigger the
                    // return to the leader.
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    ++m_actCount;
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                }
            }
            else
            {
                // 指揮者の傍に移動する
                var leader = GetClosestMobObject("MOB_212060000");
                // If no MOB_212060000 is found, it waits 1.5–2.0 instead of moving.
                if (leader != null)
                {
                    ActivateApproachPointAI(4.0f, leader.transform.position);
                }
                else
                {
                    ShowSpeechBalloon("PPP");
                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                }

                // Reset in both branches, so another run of three actions begins after this call.
                m_actCount = 0;
            }
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby is a single 1.5–2.0 wait.
        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by the full damage dealt.
        AddHate(attackerUID, (int)damage);
    }
}
