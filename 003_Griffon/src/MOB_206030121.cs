/*
 * Keeps its parent's behaviour, except that OnDamage hands OnDamageImpl the ID pair 206030123 and
 * 206030124.
 */
using GriffonData;

public class MOB_206030121 : MOB_206030001
{
    /// <summary>
    /// 分裂する雑魚AI
    /// </summary>
    public MOB_206030121()
    {
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030123,206030124});
    }
}
