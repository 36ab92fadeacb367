using UnityEngine;

/// <summary>
/// カメラを名前で結び付ける部品の基底 (m_cameraName のカメラを探す) と、カメラを探す共通処理
/// </summary>
public class LinkCameraHelper : MonoBehaviour
{
	/// <summary>
	/// 結び付けるカメラの名前
	/// </summary>
	[SerializeField]
	protected string m_cameraName;

	/// <summary>
	/// m_cameraName のカメラ (なければ null)
	/// </summary>
	protected Camera GetCamera()
	{
		return FindCamera(m_cameraName);
	}

	/// <summary>
	/// 有効なカメラのうち名前が camera_name のもの (なければ null)
	/// </summary>
	public static Camera FindCamera(string camera_name)
	{
		foreach (Camera camera in Camera.allCameras)
		{
			if (camera.name == camera_name)
			{
				return camera;
			}
		}
		return null;
	}

	/// <summary>
	/// 3D を映すメインカメラ ("MainCamera" タグのカメラ)
	/// </summary>
	public static Camera FindMainCamera()
	{
		return Camera.main;
	}
}
