/*
 * Defines two sub-records of an action. DrawEffectData is built from 'e' rows through
 * ActionCodeParseHelper, so trailing columns may be missing. EventData is built from 'v' rows by
 * direct indexing and throws on short rows. GetLinkTargetObject resolves linkTargetName to a child
 * Transform under a given root on first use and caches the match on the instance.
 */
using UnityEngine;

/// <summary>
/// エフェクトデータ
/// </summary>
public class DrawEffectData : ActionDataBase
{
    /// <summary>
    /// Stored as the integer in column 14. IsDeleteTogetherActionEnd and IsStandAlone test for the
    /// last two values.
    /// </summary>
    public enum EffectPlayType
    {
        Normal = 0,
        DeleteActionEnd = 1,
        StandAlone = 2,
    }

    public uint effectID;                   // エフェクトID
    public CRITERION_TYPE criterionType;    // 規格位置（ソース、ターゲット、ワールド等）
    public Vector3 offsetPoisiton;          // オフセット位置
    public Vector3 offsetRotation;          // オフセット回転
    public float timeLimit;                 // 手順で指定されている終了秒数
    public string linkTargetName = string.Empty;           // 紐付ける対象のオブジェクト名

    /// <summary>
    /// Cache filled by GetLinkTargetObject. A failed search stores nothing, so the next call
    /// searches again.
    /// </summary>
    private Transform linkTargetObject;     // リンクを指定されたObject

    public DrawEffectData.EffectPlayType PlayType { get; set; } // 再生タイプ

    public bool IsDeleteTogetherActionEnd
    {
        get { return PlayType == DrawEffectData.EffectPlayType.DeleteActionEnd;}
    }

    public bool IsStandAlone
    {
        get { return PlayType == DrawEffectData.EffectPlayType.StandAlone;}
    }

    /// <summary>
    /// Set from column 13 and returned by the IsDependentOnMainAction override.
    /// </summary>
    public bool isDependentOnMainAction;




    public DrawEffectData(string[] codes)
    {
        if (codes == null)
            return;
        
        Load(codes);
    }

    /// <summary>
    /// ロード(エクセル)
    /// </summary>
    /// <param name="codes"></param>
    private void Load(string[] codes)
    {
        ActionCodeParseHelper codeArray = new ActionCodeParseHelper(codes);
        // Column 1 is skipped, and fields start at column 2.
        int currentIndex = 2;

        this.type = ACTIONDATA_TYPE.EFFECT;
     
        this.effectID = codeArray.Read_uint(currentIndex++);                                    // エフェクトID
        this.startTime = codeArray.Read_float(currentIndex++);                                  // 指定開始時間
        string limitCode = codeArray.Read_string(currentIndex++);                               // 終了時間指定の文字コード取得        // 指定終了時間
        // An empty or missing end column becomes float.MaxValue, so the effect has no time limit.
        if (string.IsNullOrEmpty(limitCode))
        {
            this.timeLimit = float.MaxValue;   
        }
        else
        {
            this.timeLimit = float.Parse(limitCode, System.Globalization.CultureInfo.InvariantCulture);
        }   
        // LoadCriterion uses uint.Parse. A missing criterion column arrives as an empty string and
        // throws.
        this.criterionType = LoadCriterion(codeArray.Read_string(currentIndex++));              // クライテリア

        //location
        this.offsetPoisiton = new Vector3 (codeArray.Read_float(currentIndex++), codeArray.Read_float(currentIndex++), codeArray.Read_float(currentIndex++));
        this.offsetRotation = new Vector3 (codeArray.Read_float(currentIndex++), codeArray.Read_float(currentIndex++), codeArray.Read_float(currentIndex++));

        // Column 12. It stays empty when the column is missing.
        this.linkTargetName = codeArray.Read_string(currentIndex++);

        var paramDependentOnMainAction = codeArray.Read_uint(currentIndex);                     // 親モーション変更で削除されるかどうか
        // Column 13: 0 means independent, and any other value means the effect is tied to the
        // parent motion.
        switch (paramDependentOnMainAction)
        {
            case 0:
            {
                isDependentOnMainAction = false;
            }
            break;

            default:
            {
                isDependentOnMainAction = true;
            }
            break;
        }

        // The read above did not advance the index, so the increment here moves it to column 14.
        currentIndex++;

        // A value outside 0 to 2 is kept as an unnamed enum value, and both
        // IsDeleteTogetherActionEnd and IsStandAlone then return false.
        this.PlayType = (DrawEffectData.EffectPlayType)codeArray.Read_uint(currentIndex);                 // 手順/短縮
    }

	public override bool IsDependentOnMainAction()
	{
	    return this.isDependentOnMainAction;
	}

    /// <summary>
    /// Searches the root and all its descendants by name. Unity's GetComponentsInChildren without
    /// arguments skips inactive objects.
    /// </summary>
    public Transform GetLinkTargetObject(GameObject targetRootObject)
    {
        if (string.IsNullOrEmpty(this.linkTargetName))//ターゲットオブジェクトが指定されていない
            return null;

        if (this.linkTargetObject != null)//一度探索を試みている場合はそのオブジェクトを返す
            return this.linkTargetObject;

        //ターゲットオブジェクト以下のオブジェクトを取得
        Transform[] childrenList = targetRootObject.transform.GetComponentsInChildren<Transform>();

        //ターゲットオブジェクト以下のオブジェクトを総あたりしてオブジェクト名が一致しているものを探す
        foreach (Transform child in childrenList)
        {
            // With duplicate names, the first Transform in the returned order wins.
            if (child.name == this.linkTargetName)
            {
                //見つかったら記録しておいて返す
                this.linkTargetObject = child;
                return this.linkTargetObject;
            }
        }
        // Logs a warning on every call that finds nothing, because failures are not cached.
        Logger.Warning("ActionEffectData : linkTarget Not found! : " + this.linkTargetName);
        return null;
    }
}

/// <summary>
/// イベントデータ
/// </summary>
public class EventData : ActionDataBase
{
    public ACTION_EVENTDATA_TYPE eventType;   // イベントタイプ
    public int eventID;                     // イベントID

    public EventData(string[] codes)
    {
        if (codes == null)
            return;

        Load(codes);
    }

    /// <summary>
    /// 読み込み
    /// </summary>
    /// <param name="codes"></param>
    private void Load(string[] codes)
    {
        // This value is overwritten before use. Event fields occupy columns 3, 4 and 5.
        int currentIndex = 1;

        this.type = ACTIONDATA_TYPE.EVENT;

        currentIndex = 3;
        this.startTime = float.Parse(codes[currentIndex++], System.Globalization.CultureInfo.InvariantCulture);																// 指定開始時間
        this.eventType = (ACTION_EVENTDATA_TYPE)int.Parse(codes[currentIndex++]);   // イベントタイプ
        this.eventID = int.Parse(codes[currentIndex++]);                            // イベントID
    }
}
