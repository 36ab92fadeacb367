/*
 * Keeps its parent's behaviour, except that OnDamage hands OnDamageImpl the ID pair 206030121 and
 * 206030122.
 */
using GriffonData;

public class MOB_206030120 : MOB_206030000
{
    /// <summary>
    /// 分裂する雑魚AI
    /// </summary>
    public MOB_206030120()
    {
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030121,206030122});
    }
}
