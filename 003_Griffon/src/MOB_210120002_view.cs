/// <summary>
/// 漆黒の岩の間出現モブ
/// 首振りAI
/// </summary>
public class MOB_210120002_view : AIRotateBase_view
{
    /*******************************************************************/
    /*
     *  パラメータについて  
     *  パラメータは部位ごとに1から順にIndexを指定してください。
     */
    /*******************************************************************/
    public MOB_210120002_view()
    {

    }

    /// <summary>
    /// AI生成時に呼ばれる
    /// </summary>
    protected override void OnStart()
    {

        // The sweep and sensor values are assigned before base.OnStart so they are in place when
        // it runs. The sweep goes clockwise from -45 to 45, with sight 20 and sensor distance 7.
        RotationTime = 10;
        RotationTimeInArea = 14;
        RotateStartAngle = -45;
        RotateEndAngle = 45;
        RotateClockwise = true;
        SensorDistance = 7;
        LineOfSightAngle = 20;

        StartRotationAngle = 0;

        // These private parameter indexes are numbered from 1, as the class header asks.
        Rotation_Index = 1;
        TargetObjectID_Index = 2;


        base.OnStart();
    }
}
