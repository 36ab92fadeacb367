/// <summary>
/// エフェクトデータ
/// </summary>
public class TriggerData : ActionDataBase
{
    public string triggerType;
    public string param;

    public TriggerData(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    // 初期化
    private void Load(string[] codes)
    {
        int currentIndex = 1;

        type = ACTIONDATA_TYPE.TRIGGER;

        // Columns 1 and 2 are skipped. Start time, trigger type and parameter come from columns 3,
        // 4 and 5.
        currentIndex++;
        currentIndex++;
        startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        // Both values are kept as raw text. A short row throws an index error.
        triggerType = codes[currentIndex++];
        param = codes[currentIndex++];
    }

}
