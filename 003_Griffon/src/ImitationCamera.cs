/*
 * Makes this object's Camera follow the camera whose name matches m_cameraName. Once that camera
 * is found, its clip planes and field of view are copied, and every frame its local position,
 * local rotation and field of view are copied. Until a match is found, the search over
 * Camera.allCameras repeats every m_cameraSearchTime seconds. With no Camera on the same object,
 * the component removes itself in Start.
 */
using UnityEngine;
using Griffon;

// Cameraを指定名の模倣Cameraの位置と角度に一致させる

public class ImitationCamera : GriffonBehaviour {
	
	// パブリックパラメータ
	public string m_cameraName;		// カメラの名前
	public float m_cameraSearchTime = 3.0f;	// カメラを探す間隔
	
	// プライベートパラメータ
	private float m_workTime;					// 作業時間
	private Camera m_camera;					// 自身のカメラ
	private Camera m_imitationCamera;			// 模倣カメラ	
	
	// MonoBehaviourメソッド
	void Start () 
	{
		m_camera = this.gameObject.GetComponent< Camera >();
		if (m_camera == null)
		{
			// はやめに消す
			Destroy(this);
			return;
		}
		
		m_workTime = m_cameraSearchTime;
		CameraSearch();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// カメラのトランスフォームを模倣Cameraに一致させる
		if (m_imitationCamera != null)
		{
			// Local values are copied, so the two cameras line up in world space only when their
			// parents' transforms match.
			m_camera.gameObject.transform.localPosition = m_imitationCamera.gameObject.transform.localPosition;
			m_camera.gameObject.transform.localRotation = m_imitationCamera.gameObject.transform.localRotation;
			if(m_camera.fieldOfView != m_imitationCamera.fieldOfView)
			{
				m_camera.fieldOfView = m_imitationCamera.fieldOfView;	
			}
		}
		else
		{
			// 記録しているものがない間は、一定間隔ごとに
			m_workTime -= Time.deltaTime;
			// The timer only counts down while no camera is held. A destroyed camera compares
			// equal to null under Unity's check, so searching resumes after it is gone.
			if(m_workTime <= 0)
			{
				CameraSearch();
				m_workTime = m_cameraSearchTime;
			}
		}
	}
	
	void OnDestroy()
	{
	}
	
	// 
	// PRIVATE METHOD
	//
	
	// 模倣カメラを探す
	bool CameraSearch()
	{
		Camera[] cameras = Camera.allCameras;
		
		// 指定名のカメラを探す
		for (int i = 0; i < cameras.Length; i++)
		{
			// The first camera with exactly this name wins; Camera.allCameras lists only enabled
			// cameras.
			string name = cameras[i].name;
			if (name == m_cameraName)
			{
				m_imitationCamera = cameras[i];	// 参照を記憶しておく 
				break;
			}
		}
		
		if (m_imitationCamera == null )
		{
			return false;
		}

		// カメラ設定を反映 
		m_camera.farClipPlane = m_imitationCamera.farClipPlane;
		m_camera.nearClipPlane = m_imitationCamera.nearClipPlane;
		m_camera.fieldOfView = m_imitationCamera.fieldOfView;
		
		
		return true;
	}
}
