/// <summary>
/// エフェクトデータ
/// </summary>
public class CameraZoomData : ActionDataBase
{
    /// <summary>
    /// Column 1 is read as an integer, and any nonzero value means zoom out.
    /// </summary>
    public bool IsZoomOut;

    public float ZoomTime;

    public float ZoomDistance;


    public int ZoomEffectID;

    public CameraZoomData(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    private void Load(string[] codes)
    {
        // Columns 1 to 5 are read in order: zoom-out flag, start time, zoom time, distance and
        // effect ID. A row with fewer columns throws.
        int currentIndex = 1;

        this.type = ACTIONDATA_TYPE.CAMERA_ZOOM;

        IsZoomOut = int.Parse(codes[currentIndex++]) != 0;
        startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        ZoomTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        ZoomDistance = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);
        // Parsed without a culture argument, as a plain integer.
        ZoomEffectID = int.Parse(codes[currentIndex++]);
    }
}
