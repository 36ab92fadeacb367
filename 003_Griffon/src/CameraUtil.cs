/*
 * Static helpers that reach the camera components through the scene hierarchy on every call, with
 * no caching. CameraComponent sits on the parent of Camera.main, and CameraEffectComponent sits on
 * the main camera itself. The event camera is reached through the GameObject named CameraRoot and
 * its CameraRootComponent. Each finder returns null when a link in that chain is missing, and the
 * setters and switches then do nothing.
 */
using UnityEngine;

/// <summary>
/// カメラ操作します。
/// </summary>
public static class CameraUtil
{
    /// <summary>
    /// メインカメラを取得します。
    /// </summary>
    /// <returns>カメラ。</returns>
    public static Camera FindMainCamera()
    {
        // Camera.main returns the first enabled camera tagged MainCamera, or null when there is
        // none.
        return Camera.main;
    }

    /// <summary>
    /// メインカメラオブジェクトを取得します。
    /// </summary>
    /// <returns>ゲームオブジェクト。</returns>
    public static GameObject FindMainCameraObject()
    {
        Camera mainCamera = FindMainCamera();
        if (mainCamera == null)
            return null;
        return mainCamera.gameObject;
    }

    /// <summary>
    /// 親でメインカメラを包んだオブジェクトを取得します。
    /// </summary>
    /// <returns>ゲームオブジェクト。</returns>
    public static GameObject FindMainCameraRootObject()
    {
        Camera mainCamera = FindMainCamera();
        if (mainCamera == null)
            return null;
        var mainCameraParent = mainCamera.gameObject.transform.parent;
        // A main camera at the top of the hierarchy has no root object, so every helper that
        // depends on the root also gets null.
        if (mainCameraParent == null)
            return null;
        return mainCameraParent.gameObject;
    }

    /// <summary>
    /// カメラコンポーネントを取得。
    /// </summary>
    /// <returns>カメラコンポーネント</returns>
    public static CameraComponent FindCameraComponent()
    {
        var mainCameraParent = CameraUtil.FindMainCameraRootObject();
        if (mainCameraParent == null)
        {
            return null;
        }

        return mainCameraParent.GetComponent <CameraComponent> ();
    }

    /// <summary>
    /// カメラエフェクトコンポーネントを取得します。
    /// </summary>
    /// <returns>カメラエフェクトコンポーネント。</returns>
    public static CameraEffectComponent FindCameraEffectComponent()
    {
        Camera mycamera = CameraUtil.FindMainCamera();
        if (mycamera == null)
        {
            return null;
        }

        return mycamera.gameObject.GetComponent <CameraEffectComponent>();
    }

    /// <summary>
    /// カメラコンポーネントにターゲットを設定します。
    /// </summary>
    /// <param name="obj">ターゲット。</param>
    public static void SetTargetObject(GameObject obj)
    {
        CameraComponent cameraComponent = CameraUtil.FindCameraComponent();
        if (cameraComponent != null)
        {
            // Also snaps the scroll stopper onto the new target when the CameraComponent has one
            // assigned.
            cameraComponent.SetTargetObject(obj);
        }
    }

    /// <summary>
    /// カメラにターゲットの中央からのオフセットを指定する
    /// </summary>
    /// <param name="offset">オフセット</param>
    public static void SetTargetOffset(Vector3 offset)
    {
        CameraComponent cameraComponent = CameraUtil.FindCameraComponent();
        if (cameraComponent != null)
        {
            cameraComponent.SetTargetOffset(offset);
        }
    }

    /// <summary>
    /// カメラルートを取得します。
    /// </summary>
    /// <returns>カメラルート。</returns>
    public static CameraRootComponent FindCameraRoot()
    {
        // GameObject.Find sees only active objects, so an inactive CameraRoot is not found.
        GameObject obj = GameObject.Find("CameraRoot");
        if (obj == null)
        {
            return null;
        }

        return obj.GetComponent<CameraRootComponent>();
    }

    /// <summary>
    /// イベントカメラオブジェクトを取得します。
    /// </summary>
    /// <returns>イベントカメラ。</returns>
    public static GameObject FindEventCameraObject()
    {
        CameraRootComponent camerarot = CameraUtil.FindCameraRoot();
        if (camerarot != null)
        {
            // EventCameraRoot is a serialized reference, so its GameObject is returned even while
            // the event camera is inactive.
            return camerarot.EventCameraRoot.gameObject;
        }

        return null;
    }

    /// <summary>
    /// イベントカメラを取得します。
    /// </summary>
    /// <returns>イベントカメラ。</returns>
    public static EventCameraComponent FindEventCamera()
    {
        CameraRootComponent camerarot = CameraUtil.FindCameraRoot();
        if (camerarot != null)
        {
            return camerarot.EventCameraRoot;
        }

        return null;
    }

    /// <summary>
    /// カメラ切替をします。
    /// </summary>
    /// <param name="isSwitch">true : イベントカメラ, false : 通常カメラ</param>
    public static void SwitchEventCamera(bool isSwitch)
    {
        CameraRootComponent camerarot = CameraUtil.FindCameraRoot();
        if (camerarot != null)
        {
            camerarot.SwitchEventCamera(isSwitch);
        }
    }

    /// <summary>
    ///カメラを無効化します。
    /// </summary>
    public static void Deactivate()
    {
        CameraRootComponent camerarot = CameraUtil.FindCameraRoot();
        if (camerarot != null)
        {
            camerarot.Deactivate();
        }
    }

    /// <summary>
    /// カメラを指定したカメラ名から取得
    /// </summary>
    /// <param name="cameraName">カメラ名</param>
    /// <returns>カメラ</returns>
    public static Camera FindCameraFromName(string cameraName)
    {
        // Camera.allCameras lists only enabled cameras; the first one whose name matches is
        // returned, and null if none does.
        foreach (var camera in Camera.allCameras)
        {
            if (camera.name == cameraName)
            {
                return camera;
            }
        }
        return null;
    }
}
