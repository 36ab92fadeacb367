using Game.Manager;
using UnityEngine;
using GriffonData;

/// <summary>
/// ハートレス　森の番人Phase1模造体
/// </summary>
public class MOB_200172101 : AIBase
{
    #region MonoBehaviour Methods

    /// <summary>
    /// Hate target is locked. EnemyAttack and OnDamage are empty, so this character never acts and
    /// ignores damage. It is still counted by ID by the holder and the guardian.
    /// </summary>
    public override void Start()
    {
        base.Start();
        //ヘイト固定
        SetCantHateTarget(true);
    }

    #endregion

    #region AIBase Implimentation

    protected override void EnemyAttack()
    {
    }

    /// <summary>
    /// ダメージ負荷時の処理を上書き
    /// </summary>
    /// <param name="attackerUID"></param>
    /// <param name="damage"></param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }

    #endregion
}
