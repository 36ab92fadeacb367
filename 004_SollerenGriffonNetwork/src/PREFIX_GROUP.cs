/*
 * Prefix effect groups in two runs: an implicit run counting up from STATUS_UP at 0, and explicit
 * codes from 99 up to 130. The implicit run ends at EX_REPLACE_GUARD_ABILITY, which counts to 31,
 * so codes 32 to 98 hold no member.
 */
namespace Solleren.Griffon.Network
{
    public enum PREFIX_GROUP
    {
        /// <summary>
        /// As 0, STATUS_UP is the value of any unset field. Every member from here down to
        /// EX_REPLACE_GUARD_ABILITY takes its number by position, so inserting one entry would push
        /// that last member from 31 to 32.
        /// </summary>
        STATUS_UP = 0,    // 汎用ステータスアップ
        ATTRIBUTE_DAMAGE,   // 属性固有の与ダメージアップ
        ATTRIBUTE_RESISTANCE,   // 属性固有の被ダメージダウン
        ADD_CONDITION_TYPE, // 特定の状態異常に対して、付与する確率アップ
        CRITICAL,           // クリティカル、クリティカルダメージアップ
        STATUS,             // 体力力知の一定値アップ
        ATTRIBUTE_PROBABILITY, // 状態異常を付与する確率アップ
        RESISTANCE_CONDITION_TYPE, // 特定の状態異常になる確率を下げる
        DAMAGE_REDUCE,      // 与ダメージを一定確率で99%減
        ATTRIBUTE_DAMAGE_EX_MOB, // モブ固有の与ダメージアップ(属性別)
        EX_ATTACK_MOB,      // モブ固有の与ダメージアップ
        ATTRIBUTE_PROBABILITY_EX, // 状態異常を付与する確率アップ
        COOLTIME_REDUCE,    // スキルクールタイムを一定秒数減らす
        EX_ABILITY,         // ユニークスキル
        QUEST_RESPAWAN_ADDITIONAL_CONDITION, // クエスト時、復活時に付与されるbuff(debuff)
        PVP_RESPAWAN_ADDITIONAL_CONDITION, // 対人時、復活時に付与されるbuff(debuff)
        ENVERVATION, //(EXは捧げ物+実装可能称号で解放)
        CREEP_DAMAGE_REDUCE, // 一定％被ダメ軽減(兵士にだけ効果)
        ENDURANCE, // HP2(+2)する
        ATTRIBUTE_RESISTANCE_EX, // モブ固有の被ダメージ軽減
        PASSIVE_CONDITION, // MAX_HP等の差盤比が上昇した時に付与されるbuff(debuff)
        SKILL_LEVEL_UP, // スキル合成時のレベルアップ確率の向上
        BOUNTY_EXPERIENCE_UP, // 経験値アップ
        BOUNTY_GOLD_UP, // ゴールドアップ
        BOUNTY_CRYSTAL_UP, // 硬貨入手確率アップ
        RECOVERY_POTION_BONUS_RECOVERY, // 状態異常による被ダメ回復引上げ
        RECOVERY_POTION_BONUS_CONDITION, // 状態異常による付与率引上げ
        RECOVERY_POTION_DISCOVERY_RATE_UP, // 回復薬取得増加
        EX_NORMAL_ABILITY, // 通常攻撃
        EX_NORMAL_ABILITY_HPRATE, // 通常攻撃(体力に依存)
        EX_GUARD_ABILITY, // ガード
        EX_REPLACE_GUARD_ABILITY, // 通常攻撃からガードに変更
        /// <summary>
        /// OTHER is written out as 99, so the implicit run above can gain 67 members before
        /// reaching it. A 68th member would take 99 and share OTHER's value, which C# accepts
        /// without a warning.
        /// </summary>
        OTHER = 99, // その他
        /// <summary>
        /// From 100 every code is explicit and rises by one to 130, so these values stay put when
        /// the implicit run above changes.
        /// </summary>
        WEAPON_ATTRIBUTE_RARE = 100,
        WEAPON_ATTRIBUTE_ULTRA_RARE = 101,
        DRESS_ATTRIBUTE_UP = 102,
        SKILL_POINT_BUFF_ATTRIBUTE_UP = 103,
        DECREASE_COOLTIME = 104,
        MORE_ATTACK_ON_PERCENT_LESS_HP = 105,
        MOB_EXATTACK_DAMAGE_PLUS = 106,
        ATTRIBUTE_POWER = 107,
        MOB_ATTRIBUTE_POWER_PLUS = 108,
        NORMAL_ENEMY_EXP_UP = 109,
        EX_ENEMY_EXP_UP = 110,
        NORMAL_ENEMY_DMG_UP = 111,
        DAMAGE_TO_EX_ENEMY = 112,
        NORMAL_ENEMY_DMG_DOWN = 113,
        EX_ENEMY_DMG_DOWN = 114,
        GROUP29_1 = 115,
        ENVERVATION_RESIST = 116,
        CONDITION_RESIST = 117,
        ADMIX_SKILL = 118,
        CANCEL_CONTINUE = 119,
        ALTER_SKILL = 120,
        ADD_ATTR = 121,
        MOB_REJECT_DAMAGE_TYPE = 122,
        PARAMETER_CONVERSION_RATE = 123,
        STATUS_ADD = 124,
        NORMALSKILL_CHANGE = 125,
        NORMALSKILL_GUARD_CHANGE = 126,
        GUARDSKILL_CHANGE = 127,
        GUARD_GUARDSKILL_CHANGE = 128,
        ADD_DMG_DEF_ELEMENT_PERCENTAGE = 129,
        ADD_SV_DEF_ELEMENT_PERCENTAGE = 130,
    }
}
