/*
 * Keeps its parent's behaviour, except that OnDamage hands OnDamageImpl the ID pair 206030125 and
 * 206030126.
 */
using GriffonData;

public class MOB_206030123 : MOB_206030003
{
    /// <summary>
    /// 分裂した雑魚AI
    /// </summary>
    public MOB_206030123()
    {
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030125,206030126});
    }
}
