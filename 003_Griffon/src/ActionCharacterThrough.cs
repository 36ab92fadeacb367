/// <summary>
/// キャラクター通り抜けデータ
/// </summary>
public class ActionCharacterThrough : ActionDataBase
{
    /// <summary>
    /// Seconds read from column 5 of the row.
    /// </summary>
    public float timeLimit;     // アクション終了に指定されている秒数


    public ActionCharacterThrough(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    // 初期化
    private void Load(string[] codes)
    {
        // Column 0 holds the record kind letter that the loader already consumed, so fields start
        // at column 1.
        int currentIndex = 1;

        this.type = ACTIONDATA_TYPE.CHARACTER_THROUGH;

        // Columns 2 and 3 are skipped.
        currentIndex++; // ダメージ力に関する補正は現在なし
        currentIndex++; // ヒットストップに関する補正は現在なし
        // Start time comes from column 4 and the time limit from column 5. Both are parsed with
        // the invariant culture, so '.' is the decimal mark whatever the device locale.
        this.startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        this.timeLimit = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
    }

}
