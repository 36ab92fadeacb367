/*
 * Classifies equipment slots: it says which slots show on the character and which are support
 * slots, and it lists the twelve support slots in order. IsSupport tests a numeric range, while
 * SupportPositions names each slot, so the two agree only while SUPPORT_1 through SUPPORT_12 sit
 * next to each other in the enum.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Item{
    public static class Utility {

        /// <summary>
        /// Seven slots fall through to a single true: right weapon, head, body, leg, back, sari and
        /// half sari. Every other slot, including every support slot, returns false.
        /// </summary>
        public static bool IsVisible(EQUIPPED_POSITION position)
        {
            switch (position)
            {
                case EQUIPPED_POSITION.WEAPON_RIGHT:           // 武器    
                case EQUIPPED_POSITION.HEAD:             // かぶり物  
                case EQUIPPED_POSITION.BODY:        // 上半身  
                case EQUIPPED_POSITION.LEG:        // 下半身  
                case EQUIPPED_POSITION.BACK:             // Back
                case EQUIPPED_POSITION.SARI:             // サリー
                case EQUIPPED_POSITION.HALF_SARI:        // ハーフサリー
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is a lazy iterator, so each enumeration starts again and yields SUPPORT_1 up to
        /// SUPPORT_12 in that order.
        /// </summary>
        public static IEnumerable<EQUIPPED_POSITION> SupportPositions
        {
            get
            {
                yield return EQUIPPED_POSITION.SUPPORT_1;             //属性効果アップ
                yield return EQUIPPED_POSITION.SUPPORT_2;                    //スキルチャージ率Up
                yield return EQUIPPED_POSITION.SUPPORT_3;                       //アイテム獲得Up
                yield return EQUIPPED_POSITION.SUPPORT_4;                       //最大HP上昇スキル
                yield return EQUIPPED_POSITION.SUPPORT_5;           //アイテム報酬量Up
                yield return EQUIPPED_POSITION.SUPPORT_6;                    //HP自動回復
                yield return EQUIPPED_POSITION.SUPPORT_7;                 //味方があぼんしたら復活させる
                yield return EQUIPPED_POSITION.SUPPORT_8;                        //風属性無効
                yield return EQUIPPED_POSITION.SUPPORT_9;                        //水属性無効
                yield return EQUIPPED_POSITION.SUPPORT_10;                        //炎属性無効
                yield return EQUIPPED_POSITION.SUPPORT_11;                        //聖属性無効
                yield return EQUIPPED_POSITION.SUPPORT_12;                        //闇属性無効
            }
        }

        public static bool IsSupport(EQUIPPED_POSITION position)
        {
            // This is an inclusive comparison on the enum's underlying values, so any value whose
            // number lies between SUPPORT_1 and SUPPORT_12 counts as a support slot.
            return (EQUIPPED_POSITION.SUPPORT_1 <= position &&
            EQUIPPED_POSITION.SUPPORT_12 >= position);
        }
    }
}
