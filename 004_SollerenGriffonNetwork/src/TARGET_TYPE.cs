/*
 * Target kinds numbered by position from ALL at 0 to ALLY_AND_CREEP at 6; T_ONLY and ENEMY_PLAYER
 * are written out as 7 and 8 and continue the run.
 */
namespace Solleren.Griffon.Network
{
    public enum TARGET_TYPE
    {
        ALL,            // すべて
        SELF,           // 自分（自分以外に見方がいなくてもセルフにかかる）
        ALLY,           // 味方
        ENEMY,          // 敵
        ENEMY_NOT_OBJECT, // 敵だけどコア・タワー・オブジェクトではない
        ONLY,            // 自分のみ（始点となるオブジェクトにのみかかる）
        ALLY_AND_CREEP,  // 味方と兵士
        /// <summary>
        /// A member added above this line would take 7 and share it with T_ONLY.
        /// </summary>
        T_ONLY = 7,
        ENEMY_PLAYER = 8,
    }
}
