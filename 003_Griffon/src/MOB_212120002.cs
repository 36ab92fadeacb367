/// <summary>
/// ロントロック(警戒) 初期AI.
/// </summary>
public class MOB_212120002 : AIBase
{

    /// <summary>
    /// Set after each random move in EnemyAttack, so moves and 0.2–0.4 waits alternate.
    /// </summary>
    private bool m_waitRequest;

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
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
            m_waitRequest = false;
        }
        else
        {
            // EnemyAttack never attacks. It only moves randomly around the current position with
            // the small ranges, alternating with short waits.
            SetActiveAction(
                new AIMoveRandomlyRange( UnityEngine.Random.Range( 0.3f, 0.5f ), // 速度調整用 0.3f～0.5f
                                         UnityEngine.Random.Range( 0.2f, 0.4f ), // 動き幅調整用 0.2f～0.4f
                                         GetMyPosition() ) // 移動可能位置
            );
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby uses the wider random-move ranges.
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
