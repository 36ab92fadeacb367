/// <summary>
/// ボルーク野戦「ファイア展開」
/// </summary>
public class MOB_212090024 : MOB_212090000
{
    public MOB_212090024()
    {
        // Replaces summonMobId, so both the count cap and summons use this id.
        summonMobId = 209010431;
    }
}
