using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Item{
    public static class Utility {

        /// <summary>
        /// These are the slots drawn on the character model; every other slot returns false.
        /// </summary>
        public static bool IsVisible(EQUIPPED_POSITION position)
        {
            switch (position)
            {
                case EQUIPPED_POSITION.WEAPON:           // 武器    
                case EQUIPPED_POSITION.HEAD:             // かぶり物  
                case EQUIPPED_POSITION.UPPERBODY:        // 上半身  
                case EQUIPPED_POSITION.LOWERBODY:        // 下半身  
                case EQUIPPED_POSITION.BACK:             // Back
                case EQUIPPED_POSITION.SARI:             // サリー
                case EQUIPPED_POSITION.HALF_SARI:        // ハーフサリー
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A new sequence is produced on each enumeration; keep it in step with the range tested in
        /// IsSupport.
        /// </summary>
        public static IEnumerable<EQUIPPED_POSITION> SupportPositions
        {
            get
            {
                yield return EQUIPPED_POSITION.SUPPORT_ATTRIBUTE_EFFECT_UP;             //属性効果アップ
                yield return EQUIPPED_POSITION.SUPPORT_SKILL_CHARGE;                    //スキルチャージ率Up
                yield return EQUIPPED_POSITION.SUPPORT_ITEM_RATE;                       //アイテム獲得Up
                yield return EQUIPPED_POSITION.SUPPORT_HP_MAX_UP;                       //最大HP上昇スキル
                yield return EQUIPPED_POSITION.SUPPORT_ITEM_REWARD_MULTIPLER;           //アイテム報酬量Up
                yield return EQUIPPED_POSITION.SUPPORT_HP_AUTO_CURE;                    //HP自動回復
                yield return EQUIPPED_POSITION.SUPPORT_TEAMMATE_REVIVE;                 //味方があぼんしたら復活させる
                yield return EQUIPPED_POSITION.SUPPORT_WIND_BAN;                        //風属性無効
                yield return EQUIPPED_POSITION.SUPPORT_WORD_BAN;                        //水属性無効
                yield return EQUIPPED_POSITION.SUPPORT_FIRE_BAN;                        //炎属性無効
                yield return EQUIPPED_POSITION.SUPPORT_HOLY_BAN;                        //聖属性無効
                yield return EQUIPPED_POSITION.SUPPORT_DARK_BAN;                        //闇属性無効
            }
        }

        /// <summary>
        /// Relies on the enum values from SUPPORT_ATTRIBUTE_EFFECT_UP to SUPPORT_DARK_BAN being
        /// contiguous; any value added between them counts as support.
        /// </summary>
        public static bool IsSupport(EQUIPPED_POSITION position)
        {
            return (EQUIPPED_POSITION.SUPPORT_ATTRIBUTE_EFFECT_UP <= position &&
            EQUIPPED_POSITION.SUPPORT_DARK_BAN >= position);
        }
    }
}
