/*
 * Takes a snapshot of the screen at the end of a frame and puts it on the panel's material, so the
 * loading screen shows a still picture. Setup must be called first; it links the resizer to the
 * front UI camera and starts the capture coroutine.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// ロード画面用の基底
/// </summary>
public class UIBtlStandbyRoundLoadingScreen : GriffonBehaviour
{
    [SerializeField]
    private GameObject		            panel = null;

	[SerializeField]
	private PixelPerfectResizer             pixelResizer = null;

	public void Setup()
	{
		pixelResizer.camera2D = LinkCameraHelper.FindCamera("UICamera_Front");

		StartCoroutine(_capture());
	}

	private IEnumerator _capture()
	{

		// Waiting for the end of the frame lets ReadPixels read a fully rendered frame.
		yield return new WaitForEndOfFrame();

		panel.renderer.enabled = false;

		Texture2D  writeTex = new Texture2D(Screen.width, Screen.width, TextureFormat.RGB24, false);

		//スクリーンの幅*幅のピクセルを正方形で取りますので、縦長の画面や解像度が大きすぎる場合
		//写り込んだ範囲が切れます
		writeTex.ReadPixels(new Rect(0, 0, Screen.width, Screen.width), 0,0);
		// Apply uploads the read pixels to the GPU before the texture is given to the material.
		writeTex.Apply();

		panel.renderer.enabled = true;
		panel.renderer.material.SetTexture ("_MainTex", writeTex);

		yield break;

	}

	private void RenderCamera(Camera target, RenderTexture renderTex)
	{
		if(target == null)
		{
			return;
		}

		RenderTexture	targetTex = target.targetTexture;

		target.targetTexture = renderTex;
		target.Render();
		// Restores the camera's previous target so later normal rendering is unchanged.
		target.targetTexture = targetTex;
	}

}
