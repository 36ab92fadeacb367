/*
 * Skill action kinds, numbered by position from DIRECT at 0 up to CHARGE_PRESSED at 33, then
 * written out from 34 to 64. The explicit part starts exactly where the implicit run ends, so the
 * codes run without a gap from 0 to 64.
 */
namespace Solleren.Griffon.Network
{
    public enum SKILL_ACTION_TYPE
    {
        /// <summary>
        /// As 0, DIRECT is the value of any unset field.
        /// </summary>
        DIRECT,
        BULLET,
        OGG,
        THREEWAY_BULLET,
        CLUTCH,
        POSE,					// 発動と同時に効果確定
        DOT,
        PUTIN,
        BACKSTAB,
        RAPID, // 連打
        TRAP, // ミエナイワナ
        SUMMON, // お助け
        SWALLOW, //丸飲み
        BULLET_FROMTARGET,		// 対象から発射
        THREEWAY_BULLET_L,		// 3Wayレーザー
        THREEWAY_BULLET_R,		// 3Wayレーザー
        LOOP,					// ループ
        CAPTURE_START,
        LASH_START,
        PRESSED,
        COUNTER,
        RAMPART,
        HEAVY,                     // のしかかり
        SWITCHBACK_BULLET,	// 往復弾
        /// <summary>
        /// UNUSED still holds its place at 24. Removing it would shift every implicit member after
        /// it down by one, from LINK_SUMMON at 25 to CHARGE_PRESSED at 33.
        /// </summary>
        UNUSED,                     // 未使用
        LINK_SUMMON,                // リンクしたユニットを対象にしてスキル発動(intでこのアクション指定)
        STAY_BULLET,                //設置弾
        SUMMONED_MOB_ATTACK,        // 召喚モブ攻撃
        MOVABLE,                    // 召喚モブアクション中移動可能
        TIMERESTRICTION_SECONDARY,  // 副効果時間制限ありスキル
        SUMMON_FIXED_DIRECTION_MOVABLE, // 召喚モブアクション中移動可能向き固定
        PUTIN_BOX,                  // AI用
        BULLET_PINGPONG,//  乱反射弾スキル：オブジェクトに当たってもアニメーションが継続する弾スキル
        CHARGE_PRESSED, //  チャージパーコレ：発動者がアクション終了まで移動しないスキル
        /// <summary>
        /// Explicit from here: TAGET_BUSTER_CALL at 34 follows CHARGE_PRESSED's implicit 33. A
        /// member added above would make CHARGE_PRESSED share 34 with it.
        /// </summary>
        TAGET_BUSTER_CALL = 34,
        GRAPP = 35,
        GRAPP_CANCEL = 36,
        PULL = 37,
        SELF_EXTEND = 38,
        EXTEND_ATTACK = 39,
        DELAYED_ACTION = 40,
        BULLET_MOVE_THROUGH = 41,
        OBJ_PLACE = 42,
        TARGET_WARP = 43,
        NORMAL_BULLET_NOT_PENETRATION = 44,
        NORMAL_BULLET_BASED_ON_TARGET = 45,
        OVERHAUL_GUN = 46,
        SWALLOW_START = 47,
        SWALLOW_END = 48,
        ACTIVATE_SLAP = 49,
        SLICING_SLASH_START = 50,
        SLICING_SLASH_CUT = 51,
        CATCH_RETURN = 52,
        SUPER_CATCH = 53,
        CATCH_DEFENSE = 54,
        SUPER_NAKL = 55,
        SUPER_PRESSED = 56,
        RELOAD = 57,
        LOCATION_SUMMON = 58,
        RUSH_100 = 59,
        ON_METEOR = 60,
        STAND_WITH_BULLET = 61,
        THREE_WAY_SWITCHBACK_BULLET = 62,
        CHARGE_BULLET = 63,
        CATCH = 64,
    }
}
