/*
 * Kinds of battle unit and object, numbered from 0 upward; UNUSED takes 0, so it is the value of
 * any unset field.
 */
namespace Solleren.Griffon.Network
{
    public enum MOB_TYPE
    {
        UNUSED,
        MOB,				// モブキャラ
        OBJECT,		// 勝利に絡むものではないオブジェクト
        TOWER,			// ゲート
        CORE,			// コア
        PART,			// 一部位
        MELEE_CREEP,	// 兵士（近距離）
        CASTER_CREEP,	// 兵士（遠距離）
        SUPER_CREEP,	// 大砲兵
        SKILL_OBJECT,	// スキルオブジェクト
        UNBREAKABLE_OBJECT,	// 破壊できないオブジェクト
        CLUSTER_BOMB,	// クラスタボム
        ATTRIBUTE_CREEP, // 属性兵
        /// <summary>
        /// The explicit numbers continue the implicit run without a gap: counting from UNUSED at 0,
        /// ATTRIBUTE_CREEP falls on 12, so inserting a member above would push it to 13 and make it
        /// share PILLAR's code.
        /// </summary>
        PILLAR = 13,
        SHEET = 14,
        SKILLOBJ = 15,
        URNA_BARRIER = 16,
        URNA_ROUTE = 17,
        URNA_BOSS = 18,
        TUTO_WARRIOR = 19,
        BREAK_BUILDING = 20,
        BOSS = 21,
        CREEP = 22,
        CATAPULT = 23,
    }
}
