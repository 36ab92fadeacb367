/// <summary>
/// ボルーク野戦「ファイア展開」
/// </summary>
public class MOB_212090060 : MOB_212090000
{
    public MOB_212090060()
    {
        // Overrides the base summon id, counted and spawned by the summon logic.
        summonMobId = 209010460;
    }
}
