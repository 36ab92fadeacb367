/*
 * Finds a camera by its GameObject name at start, in the editor as well, and makes it render into
 * the given RenderTexture instead of the screen.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ChangeTargetTexture : MonoBehaviour {

	//カメラ
	private Camera mainCamera;

	//ターゲットレンダーテクスチャ
	[SerializeField] private RenderTexture targetTexture;

	//カメラ名
	[SerializeField] private string cameraName = "Main Camera";

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find( cameraName ).GetComponent<Camera>();
		//レンダーテクスチャを変更する
		mainCamera.targetTexture = targetTexture;
	}
}
