/// <summary>
/// ロントロック(索敵) 初期AI.
/// </summary>
public class MOB_212120001 : AIBase
{
    /// <summary>
    /// Set after each SLOT_02 attack, so a 2.5–3.0 wait follows.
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
            ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.0f));
            m_waitRequest = false;
        }
        else if (TargetDistance < 5.0f)
        {
            // Within 5 it attacks with SLOT_02.
            ActivateSkillAttackAI(AISKILL.SLOT_02);
            m_waitRequest = true;
        }
        else
        {
            // Beyond 5 it moves randomly without requesting a wait, so the random moves repeat
            // until the target comes within 5.
            SetActiveAction(
                new AIMoveRandomlyRange( UnityEngine.Random.Range( 1.0f, 1.5f ),
                                         UnityEngine.Random.Range( 2.0f, 2.5f ),// 動き幅調整用
                                         GetMyPosition() ) // 移動可能位置
            );
        }
    }


    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby uses the same larger random-move ranges.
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
