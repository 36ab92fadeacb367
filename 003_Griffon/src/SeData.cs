/// <summary>
/// エフェクトデータ
/// </summary>
public class SeData : ActionDataBase
{
    public int seID;
    public float volume;
    public float pitch;

    public SeData(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    // 初期化
    private void Load(string[] codes)
    {
        // Columns 1 and 2 are skipped. The start time is in column 3 and the sound ID in column 4.
        int currentIndex = 1;

        this.type = ACTIONDATA_TYPE.SE;

        currentIndex++;
        currentIndex++;
        this.startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        this.seID = int.Parse(codes[currentIndex++]);
        // The index is already 5 here. Volume and pitch come from columns 5 and 6.
        currentIndex = 5;
        this.volume = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        this.pitch = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
    }

}
