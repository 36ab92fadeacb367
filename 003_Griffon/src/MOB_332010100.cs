/*
 * Runs an enemy whose only self-driven behaviour is waiting, and which mutates into another mob
 * when a hit would empty its HP rate. The subclasses change nothing but mutateMobId, which their
 * constructors set after the field initializer has run.
 */
using UnityEngine;

public class MOB_332010100 : AIBase
{
    /// <summary>
    /// The ID passed to OnMutate; each subclass constructor overrides this default.
    /// </summary>
    protected uint mutateMobId = 212090000;

    #region Constructors

    public MOB_332010100()
    {
    }

    #endregion

    protected override void OnActiveActionEnd()
    {
        // ダウン中は攻撃を受け付けないように待機状態にする
        ActivateWaitAI(float.MaxValue);
    }

    protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
    {
        // HPが0になったら変身する
        if (GetHpRateForAddDamage(damage) <= 0)
        {
            OnMutate(skill, new uint[] { mutateMobId });
        }
    }
}
public class MOB_332010103 : MOB_332010100
{
    public MOB_332010103()
    {
        mutateMobId = 212090001;
    }
}
public class MOB_332010120 : MOB_332010100
{
    public MOB_332010120()
    {
        mutateMobId = 212090020;
    }
}
public class MOB_332010121 : MOB_332010100
{
    public MOB_332010121()
    {
        mutateMobId = 212090021;
    }
}
public class MOB_332010122 : MOB_332010100
{
    public MOB_332010122()
    {
        mutateMobId = 212090022;
    }
}
public class MOB_332010123 : MOB_332010100
{
    public MOB_332010123()
    {
        mutateMobId = 212097000;
    }
}
public class MOB_332010140 : MOB_332010100
{
    public MOB_332010140()
    {
        mutateMobId = 212090040;
    }
}
public class MOB_332010150 : MOB_332010100
{
    public MOB_332010150()
    {
        mutateMobId = 212090050;
    }
}
public class MOB_332010160 : MOB_332010100
{
    public MOB_332010160()
    {
        mutateMobId = 212090060;
    }
}
public class MOB_332010200 : MOB_332010100
{
    public MOB_332010200()
    {
        mutateMobId = 212090200;
    }
}
