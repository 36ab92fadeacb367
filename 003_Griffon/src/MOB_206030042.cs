/*
 * Behaves like MOB_206030041, except that it appears with SLOT_06 and rests 0.8 to 1.5 s after
 * skills.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030042 : MOB_206030041
{

	
    /// <summary>
    /// 出現時の行動
    /// </summary>
    public override void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_06);
    }



    /// <summary>
    /// エネミーの攻撃に関するAIを作りこむ
    /// </summary>
    protected override void EnemyAttack()
    {
        EnemyAttackImpl(0.8f, 1.5f);
    }


}
