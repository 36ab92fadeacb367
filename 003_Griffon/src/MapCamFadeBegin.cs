/*
 * At start, gives the main camera's root a Rigidbody with no gravity and every axis frozen, plus a
 * capsule collider with radius 1 and length 26 lying along Z. It then adds MapCamFadeCall unless
 * the root already has it.
 */
using UnityEngine;

public class MapCamFadeBegin : MonoBehaviour {
	
	private GameObject mainCam;
	
	// Use this for initialization
	void Start () 
	{
		// MainCameraのRootを探す。
		mainCam = CameraUtil.FindMainCameraRootObject();
		
		// アタッチ
		if(mainCam) 
		{
			mainCam.AddComponent("Rigidbody");
			mainCam.AddComponent("CapsuleCollider");
			mainCam.GetComponent<Rigidbody>().useGravity	= false;
			mainCam.GetComponent<Rigidbody>().constraints	= RigidbodyConstraints.FreezeAll;
			mainCam.GetComponent<CapsuleCollider>().radius									= 1.0f;
			mainCam.GetComponent<CapsuleCollider>().height									= 26.0f;	// FlyCameraControllerのoffsetと合わせる。
			mainCam.GetComponent<CapsuleCollider>().direction								= 2;		// Z軸
			
			//「MapCamFadeCall」が既についていないかをチェック
			if(mainCam.GetComponent<MapCamFadeCall>() == null)
			{
				mainCam.AddComponent("MapCamFadeCall");
			}
		}
	}
}
