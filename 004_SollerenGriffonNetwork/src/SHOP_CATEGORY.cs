/*
 * Shop categories written out from 1 to 6 without a gap; no member is 0, so an unset value names
 * no shop.
 */
namespace Solleren.Griffon.Network
{
    public enum SHOP_CATEGORY
    {
        QUEST = 1,          // アイテムショップ
        PVP = 2,            // ギルドショップ
        SKILL = 3,          // スキルショップ
        SPECIAL_PRICE = 4,  // 期間限定特別価格ショップ
        RAID = 5,
        PACK = 6,
    }
}
