/// <summary>
/// エフェクトデータ
/// </summary>
public class SuperArmorData : ActionDataBase
{
    public float endTime;

    public SuperArmorData(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    // 初期化
    private void Load(string[] codes)
    {
        this.type = ACTIONDATA_TYPE.SUPERARMOR;

        // Columns 1 and 2 are skipped. The start and end times come from columns 3 and 4.
        int currentIndex = 3;
        this.startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        this.endTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
    }

}
