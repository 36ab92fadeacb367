using UnityEngine;

/// <summary>
/// カメラ制動用のコンポーネントです。
/// </summary>
public class CameraComponent : MonoBehaviour
{
    /// <summary>
    /// カメラ制動用です。
    /// </summary>
    private CameraControl m_CameraCtrl = null;

    [SerializeField]
    public CameraScrollStopper cameraStopper = null;

    /// <summary>
    /// カメラが停止しているか取得 or 設定します。
    /// </summary>
    /// <value>true : 停止している, false : 停止していない</value>
    public bool Stop { get; set; }

    /// <summary>
    /// カメラがノーマルカメラかチェックします。
    /// </summary>
    /// <value>true : ノーマルカメラ, false : レールカメラ</value>
    public bool IsNormalCamera { get; set; }

    /// <summary>
    /// 該当のカメラコンポーネントを所持しているカメラを取得します。
    /// </summary>
    /// <value>カメラ。</value>
    public Camera MainCamera { get; private set; }

    /// <summary>
    /// カメラターゲットの座標を取得します。
    /// </summary>
    /// <returns>座標。</returns>
    public Vector3 GetCameraTargetPosition()
    {
        if (m_CameraCtrl != null)
        {
            return m_CameraCtrl.GetCameraTargetPosition();
        }

        // Without a control, the target position is the origin and the distance falls back to 10.
        return Vector3.zero;
    }

    /// <summary>
    /// カメラターゲットとの距離を取得します。
    /// </summary>
    /// <returns>距離。</returns>
    public float GetCameraTargetDistance()
    {
        if (m_CameraCtrl != null)
        {
            return m_CameraCtrl.GetCameraTargetDistance();
        }

        // Stopper sizing in Awake runs before any control is attached, so it is based on this
        // value of 10.
        return 10.0f;
    }

    /// <summary>
    /// 指定したカメラファイルで、カメラを制御するコンポーネントを
    /// 作ります。
    /// </summary>
    /// <param name="stringList">文字列リスト。</param>
    /// <param name="dataPath">ファイル名。</param>
    public bool AttachCameraControl(System.Collections.Generic.List <string> stringList, string dataPath)
    {
        // A file name containing "_rcam" selects the rail camera. Any other name selects the
        // normal camera.
        return AttachCameraControl(stringList, (dataPath.Contains("_rcam") == false));
    }

    /// <summary>
    /// カメラ制御コンポーネントを作ります。
    /// </summary>
    /// <param name="stringList">文字列リスト。</param>
    /// <param name="isNormalCamera">true : ノーマルカメラ, false : レールカメラ</param>
    private bool AttachCameraControl(System.Collections.Generic.List <string> stringList, bool isNormalCamera)
    {
        this.IsNormalCamera = isNormalCamera;

        // カメラ制動を設置
        if (this.IsNormalCamera == false)
        {
            // Replacing the control discards the previous one together with its target, offset and
            // secondary target.
            m_CameraCtrl = new RailCameraControl(this.gameObject);
        }
        else
        {
            m_CameraCtrl = new NormalCameraControl(this.gameObject);
        }
        // クリープとの不要な当たり判定を回避するコンポーネントを設定
        m_CameraCtrl.cameraStopper = this.cameraStopper;
        return m_CameraCtrl.LoadCameraData(stringList);
    }

    /// <summary>
    /// カメラ制動用コンポーネントを削除します。
    /// </summary>
    public void DetachCameraControl()
    {
        m_CameraCtrl = null;
    }

    /// <summary>
    /// カメラ制動用のコンポーネントを取得します。
    /// </summary>
    /// <returns>コンポーネント。</returns>
    public CameraControl GetCameraControl()
    {
        return m_CameraCtrl;
    }

    /// <summary>
    /// カメラコンポーネントにターゲットとなるゲームオブジェクトを設定します。
    /// </summary>
    /// <param name="target">ターゲット。</param>
    public void SetTargetObject(GameObject target)
    {
        if (m_CameraCtrl == null)
            return;
        m_CameraCtrl.SetTargetObject(target);
        // Snaps the stopper onto the new target so the jump is not read as movement into a wall.
        // This is skipped when no cameraStopper is assigned.
        if (this.cameraStopper != null)
            this.cameraStopper.ResetTargetPosition();
    }

    /// <summary>
    /// カメラコンポーネントに副次的なターゲットとなるゲームオブジェクトを設定します。
    /// </summary>
    /// <param name="target">ターゲット</param>
    public void AttachSecondaryTargetObject(GameObject target)
    {
        // An existing secondary target is kept, and later attach calls are ignored until it is
        // detached.
        if (m_CameraCtrl == null || m_CameraCtrl.SecondaryTargetObject != null)
            return;

        this.m_CameraCtrl.SecondaryTargetObject = target;
    }

    /// <summary>
    /// カメラコンポーネントで設定されている副次的なターゲットが指定したターゲットと一致しているなら設定を破棄します。
    /// </summary>
    /// <param name="target">ターゲット</param>
    public void DetachSecondaryTargetObject(GameObject target)
    {
        // Unlike the attach methods, this one and the forced detach assume a control is attached.
        if (this.m_CameraCtrl.SecondaryTargetObject == null)
            return;
        if (this.m_CameraCtrl.SecondaryTargetObject.Equals(target))
        {
            this.m_CameraCtrl.SecondaryTargetObject = null;
        }
    }

    /// <summary>
    /// カメラコンポーネントに設定されている副次的なターゲットを強制破棄します。
    /// </summary>
    public void DetachForceSecondaryTargetObject()
    {
        if (this.m_CameraCtrl.SecondaryTargetObject == null)
            return;
        this.m_CameraCtrl.SecondaryTargetObject = null;
    }

    /// <summary>
    /// カメラターゲットのオフセットを設定します。
    /// </summary>
    /// <param name="offset">オフセット。</param>
    public void SetTargetOffset(Vector3 offset)
    {
        if (m_CameraCtrl == null)
            return;
        m_CameraCtrl.CameraTargetPositionOffset = offset;
        if (this.cameraStopper != null)
            this.cameraStopper.ResetTargetPosition();
    }

   
    /// <summary>
    /// Raises the awake event.
    /// </summary>
    private void Awake()
    {
        if (this.cameraStopper != null)
        {
            // This runs before any control exists, so the stopper is initially sized for a
            // distance of 10.
            this.cameraStopper.Init();
        }
        for (int i = 0; i < this.transform.childCount; ++i)
        {
            var childTransform = this.transform.GetChild(i);
            // Only direct children are searched, and the first one tagged MainCamera wins. If none
            // is found, MainCamera stays null.
            if (childTransform.tag == "MainCamera")
            {
                this.MainCamera = childTransform.GetComponent <Camera> ();
                break;
            }
        }
    }

       /// <summary>
    /// Raises the fixed update event.
    /// </summary>
    private void FixedUpdate()
    {
        // 制御コンポーネントがなければ処理しない
        if (m_CameraCtrl == null || this.Stop)
            return;

        // カメラを制御する。
        m_CameraCtrl.OnUpdate();
    }
}
