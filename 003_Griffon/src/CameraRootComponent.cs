using UnityEngine;

/// <summary>
/// カメラの処理をまとめたコンポーネント
/// </summary>
public class CameraRootComponent : MonoBehaviour
{
    /// <summary>
    /// 通常カメラを管理のコンポーネント
    /// </summary>
    [SerializeField]
    public CameraComponent NormalCameraRoot;

    /// <summary>
    /// イベントカメラに使用のコンポーネント
    /// </summary>
    [SerializeField]
    public EventCameraComponent EventCameraRoot;

    /// <summary>
    /// Raises the awake event.
    /// </summary>
    void Awake()
    {
        // The normal camera starts active and the event camera starts inactive.
        Activate();
    }

    /// <summary>
    /// カメラを切り替える
    /// </summary>
    /// <param name="isSwitch">true:イベントカメラ false:通常カメラ</param>
    public void SwitchEventCamera(bool isSwitch)
    {
        // Both roots and their children are toggled so that only one camera tree is active at a
        // time.
        NormalCameraRoot.gameObject.SetActive(isSwitch==false);
        NormalCameraRoot.gameObject.SetActiveForChildren(isSwitch==false);

        EventCameraRoot.gameObject.SetActive(isSwitch);
        EventCameraRoot.gameObject.SetActiveForChildren(isSwitch);

        if(isSwitch)
        {
            // The event camera is synced only when switching to it.
            EventCameraRoot.SyncMainCamera();
        }
    }

    /// <summary>
    /// Normalカメラをアクティブにする
    /// </summary>
    public void Activate()
    {
        NormalCameraRoot.gameObject.SetActive(true);
        EventCameraRoot.gameObject.SetActive(false);
    }

    /// <summary>
    /// 全てのカメラを非アクティブにする
    /// </summary>
    public void Deactivate()
    {
        NormalCameraRoot.gameObject.SetActive(false);
        EventCameraRoot.gameObject.SetActive(false);
    }
    
}
