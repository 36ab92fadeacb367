using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// カメラエフェクト用のコンポーネントです。
/// </summary>
public class CameraEffectComponent : MonoBehaviour
{
    /// <summary>
    /// ディレイエフェクトを管理するキーです。
    /// </summary>
    private static readonly string DelayName = "DelayMove";
    /// <summary>
    /// 振動エフェクトを管理するキーです。
    /// </summary>
    private static readonly string VibrationName = "Vibration";
    /// <summary>
    /// ズームエフェクトを管理するキーです。
    /// </summary>
    private static readonly string ZoomName = "Zoom";
    /// <summary>
    /// カメラエフェクトリストです。
    /// </summary>
    private Dictionary<string, CameraEffect> m_EffectList = new Dictionary<string, CameraEffect>();

    /// <summary>
    /// 自身のトランスフォームを取得
    /// </summary>
    private Transform CachedTransform
    {
        get;
        set;
    }
    
    /// <summary>
    /// 指定した名前でエフェクトを追加します。
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effect"></param>
    public void AddCameraEffect(string effectName, CameraEffect effect)
    {
        // Dictionary.Add throws on a duplicate name, including the three built-in keys once Start
        // has run.
        m_EffectList.Add(effectName, effect);
    }


    /// <summary>
    /// 指定した名前でエフェクトを削除します。
    /// </summary>
    /// <param name="effectName"></param>
    public void RemoveCameraEffect(string effectName)
    {
        m_EffectList.Remove(effectName);
    }

    /// <summary>
    /// 全てのエフェクトを削除します。
    /// </summary>
    public void RemoveAllCameraEffect()
    {
        m_EffectList.Clear();
    }

    /// <summary>
    /// Raises the awake event.
    /// </summary>
    void Awake()
    {
        CachedTransform = transform;
    }

    /// <summary>
    /// Raises the start event.
    /// </summary>
    void Start()
    {
        // Effects added before Start also receive OnStart. Start throws if one of the built-in
        // keys was already added.
        m_EffectList.Add(DelayName, new DelayCameraEffect(this.gameObject, this));
        m_EffectList.Add(VibrationName, new VibrationCameraEffect(this.gameObject, this));
        m_EffectList.Add(ZoomName, new ZoomCameraEffect(this.gameObject, this));
        foreach (var pair in m_EffectList)
        {
            pair.Value.OnStart();
        }
    }

    /// <summary>
    /// Raises the fixed update event.
    /// </summary>
    void FixedUpdate()
    {
        Vector3 influencedPosition = Vector3.zero;
        foreach (var pair in m_EffectList)
        {
            pair.Value.OnUpdate();
            influencedPosition += pair.Value.InfluencedPosition;
        }
        // Effect offsets are summed and overwrite the local position. For example, vibration
        // (0.1,0,0) plus zoom (0,0,-2) gives (0.1,0,-2).
        CachedTransform.localPosition = influencedPosition;
    }
    
    /// <summary>
    /// 指定した名前のカメラエフェクトを取得
    /// </summary>
    /// <param name="effectName"></param>
    /// <returns></returns>
    private CameraEffect GetCameraEffect(string effectName)
    {
        CameraEffect effect;
        if(m_EffectList.TryGetValue(effectName, out effect))
        {
            return effect;
        }
        return null;
    }

    public void StartVibration(VIBRATION_TYPE type)
    {
        // These throw NullReferenceException if the named effect was removed or Start has not run
        // yet.
        GetCameraEffect(VibrationName).StartVibration(type);
    }

    /// <summary>
    /// ズーム開始
    /// </summary>
    /// <param name="zoomTime"></param>
    /// <param name="moveDistance"></param>
    public void ZoomStart(float zoomTime, float moveDistance)
    {
        GetCameraEffect(ZoomName).ZoomStart(zoomTime, moveDistance);
    }

    /// <summary>
    /// ズーム終了
    /// </summary>
    public void ZoomEnd()
    {
        GetCameraEffect(ZoomName).ZoomEnd();
    }

    /// <summary>
    /// ズーム終了(ゆっくり戻る)
    /// </summary>
    public void ZoomEnd(float zoomTime)
    {
        GetCameraEffect(ZoomName).ZoomEnd(zoomTime);
    }

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is reset.
    /// </summary>
    public void Reset()
    {
        foreach (var pair in m_EffectList)
        {
            pair.Value.Reset();
        }
    }
}
