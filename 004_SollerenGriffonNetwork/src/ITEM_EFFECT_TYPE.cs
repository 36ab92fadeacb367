/*
 * Item effect codes 1 to 11; no member is 0, so a default value matches none of them.
 */
namespace Solleren.Griffon.Network
{
    public enum ITEM_EFFECT_TYPE
    {
        AUXILIARY = 1,
        STAMINA = 2,
        CONDITION = 3,     // buff or debuff
        SKILL_RESET = 4,
        EVOLUTION_MATERIAL = 5,
        STONE = 6,
        GOLD = 7,
        COIN = 8,
        CRYSTAL = 9,
        RAREPOINT = 10,      // レアポイント
        SYNTHESIS_SUCCES_PERCENT_UP = 11,
    }
}
