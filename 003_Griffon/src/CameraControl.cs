using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// カメラを制御するベースのクラスです。
/// 【注意】GameObjectのプロパティは生成しない。
/// </summary>
public abstract class CameraControl
{
    /// <summary>
    /// カメラ位置の補正値
    /// </summary>
    public Vector3 CameraTargetPositionOffset = Vector3.zero;

    /// <summary>
    /// キャッシュを取得（設定）します。
    /// </summary>
    protected Transform CachedTransform { get; private set; }

    /// <summary>
    /// カメラターゲットの取得（設定）します。
    /// </summary>
    protected GameObject cameraTargetObject { get; private set; }

    /// <summary>
    /// 所有するゲームオブジェクトの取得（設定）をします。
    /// </summary>
    protected GameObject gameObject { get; private set; }

    /// <summary>
    /// SecondaryTargetObjectを取得・設定します。
    /// </summary>
    /// <value></value>
    /// <returns>SecondaryTargetObject。</returns>
    public GameObject SecondaryTargetObject { get; set; }

    /// <summary>
    /// カメラの視野角（縦方向指定）を変更
    /// </summary>
    /// <param name="_fov">視野角（度数法）</param>
    public void SetFOV(float _fov)
    {
        // Writes to the main camera, not to a camera on the owning object.
        UnityEngine.Camera.main.fieldOfView = _fov;
    }

    /// <summary>
    /// カメラの視野角（縦方向）を取得
    /// </summary>
    /// <returns>視野角（度数法）</returns>
    public float GetFOV()
    {
        return UnityEngine.Camera.main.fieldOfView;
    }

    /// <summary>
    /// カメラがスクロールしないためのコンポーネント
    /// </summary>
    public CameraScrollStopper cameraStopper { get; set; }

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    /// <param name='_gameObject'>ゲームオブジェクト</param>
    public CameraControl(GameObject _gameObject)
    {

        // A null object leaves CachedTransform null, so Position, Rotation and SetLookAt then
        // throw.
        this.gameObject = _gameObject;
        if (this.gameObject != null)
        {
            CachedTransform = this.gameObject.transform;
        }
    }

    /// <summary>
    /// カメラ用の座標を検索して返す。
    /// </summary>
    /// <returns>座標</returns>
    public Vector3 GetCameraTargetPosition()
    {
        // A secondary target overrides the main target. The offset applies to whichever one is
        // used.
        if (SecondaryTargetObject != null)
        {
            return SecondaryTargetObject.transform.position + CameraTargetPositionOffset;
        }
        else if (cameraTargetObject != null)
        {
            return cameraTargetObject.transform.position + CameraTargetPositionOffset;
        }
        // With no target at all, the offset alone is treated as a world position.
        return CameraTargetPositionOffset;
    }

    /// <summary>
    /// ターゲットとカメラベースとの距離を返す
    /// </summary>
    /// <returns>距離</returns>
    public abstract float GetCameraTargetDistance();

    /// <summary>
    /// カメラ情報を読み込みます。
    /// </summary>
    /// <param name='stringList'>文字列リスト</param>
    public abstract bool LoadCameraData(List<string> stringList);

    /// <summary>
    /// ターゲットのゲームオブジェクトを設定します。
    /// </summary>
    /// <param name='targetObject'>ターゲットオブジェクト</param>
    public virtual void SetTargetObject(GameObject targetObject)
    {
        cameraTargetObject = targetObject;
    }
    
    /// <summary>
    /// 舞台演出適応率を取得します。
    /// </summary>
    /// <returns>取得した舞台演出適応率。</returns>
    public virtual float GetStageEffectRate()
    {
        // The base version returns 0 and ignores updates. Subclasses override both.
        return 0.0f;
    }

    /// <summary>
    /// 舞台演出適応率を更新します。
    /// </summary>
    /// <param name="rate">「0.0f」から「1.0f」の数値 。<remarks>「1.0f」 で舞台演出適応率最大 。</remarks></param>
    public virtual void UpdateStageEffectRate(float rate)
    {
    }

    /// <summary>
    /// トランスフォームの座標を取得(設定)。
    /// </summary>
    /// <value>座標</value>
    protected Vector3 Position
    {
        get { return CachedTransform.position; }
        set { CachedTransform.position = value; }
    }

    /// <summary>
    /// トランスフォームの回転座標を取得(設定)。
    /// </summary>
    /// <value>回転座標</value>
    protected Quaternion Rotation
    {
        // Rotation is local while Position is world.
        get { return CachedTransform.localRotation; }
        set { CachedTransform.localRotation = value; }
    }

    /// <summary>
    /// トランスフォームに回転座標を設定
    /// </summary>
    /// <param name="lookat">注視点</param>
    protected void SetLookAt(Vector3 lookat)
    {
        CachedTransform.LookAt(lookat);
    }

    public abstract void OnUpdate();
}
