/*
 * Holds the header of one action, parsed from a 'b' row, plus the two lists that the loader fills
 * from the rows that follow it. The fields are read through ActionCodeParseHelper, so missing
 * trailing columns reach the parse helpers as null instead of throwing an index error.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アクションデータクラス
/// </summary>
public class ActionData
{
    public uint actionID { get; set; }          // アクションID
    public MOTION_ID motionID { get; set; }     // モーションID
    public bool isLoop { get; set; }            // ループするかどうか
    public float? lifeTime { get; set; }        // ライフタイム
    public float playSpeedRate { get; set; }    // 再生速度

    public List<FrontMoveData> list_FrontMoveData { get; private set; } // 移動の設定
    public List<ActionDataBase> list_action { get; private set; }       // アクション

    public ActionData(string[] codes)
    {
        // The lists are created before the null check, so even an instance built from null codes
        // has empty, non-null lists.
        list_FrontMoveData = new List<FrontMoveData>();
        list_action = new List<ActionDataBase>();

        if (codes == null)
            return;

        Load(codes);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="_codes"></param>
    public void Load(string[] _codes)
    {
        ActionCodeParseHelper codeArray = new ActionCodeParseHelper(_codes);
        // Column 0 is the 'b' kind letter. Columns 1 to 5 are the ID, motion, loop flag, life time
        // and speed.
        int currentIndex = 1;

        this.actionID = codeArray.Read_uint(currentIndex++);
        this.motionID = (MOTION_ID)codeArray.Read_int(currentIndex++);
        this.isLoop = codeArray.Read_bool(currentIndex++);
        this.lifeTime = codeArray.Read_Nullablefloat(currentIndex++);
        var nullablPlaySpeedRate = codeArray.Read_Nullablefloat(currentIndex++);
        // An absent speed column falls back to normal speed, 1.0.
        if (nullablPlaySpeedRate != null)
        {
            this.playSpeedRate = nullablPlaySpeedRate.Value;
        }
        else
        {
            this.playSpeedRate = 1.0f;
        }
    }
}
