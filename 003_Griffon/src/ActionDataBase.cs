/// <summary>
/// データベースクラス
/// </summary>
public class ActionDataBase 
{
	public ActionDataBase() 
	{

	}

    /// <summary>
    /// ベクター取得
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    protected UnityEngine.Vector3 LoadVector3(string x, string y, string z) 
	{
		return new UnityEngine.Vector3(float.Parse (x, System.Globalization.CultureInfo.InvariantCulture), float.Parse (y, System.Globalization.CultureInfo.InvariantCulture), float.Parse (z, System.Globalization.CultureInfo.InvariantCulture));
	}

    /// <summary>
    /// クライテリア取得
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    protected CRITERION_TYPE LoadCriterion(string code)
    {
        // Casts without a range check, so an unknown number becomes an undefined CRITERION_TYPE
        // value.
        return (CRITERION_TYPE)uint.Parse(code);
    }

    /// <summary>
    /// 親モーション変更で消滅するかどうか
    /// </summary>
    /// <returns></returns>
	public virtual bool IsDependentOnMainAction() 
	{
		return false;
	}

	//エフェクトデータ
	public float startTime;
	public ACTIONDATA_TYPE type;
}
