/*
 * Renders a camera into an offscreen texture and writes the pixels to a PNG file. The public
 * ScreenShot overloads differ only in how they pick the output size: the camera's pixel size, a
 * width with the height taken from the aspect ratio, or both given. Each then starts the Capture
 * coroutine, which waits for the end of the frame, renders, reads the pixels back and restores the
 * camera's own render target. OnFinish runs only after the file has been written.
 */
using UnityEngine;
using System.Collections;
using Griffon;

public class CameraSnapshot : GriffonBehaviour
{		
	public void ScreenShot(Camera target, string filePath)
	{
		if (target == null || string.IsNullOrEmpty(filePath))
		{
			return ;
		}

		int width = (int)target.pixelWidth;
		int height = (int)target.pixelHeight;

		StartCoroutine(Capture(target, filePath, width, height, null));
	}
	public void ScreenShot(Camera target, string filePath, int width, System.Action OnFinish)
	{
		if (target == null || string.IsNullOrEmpty(filePath))
		{
			return ;
		}

		// For example, width 256 at aspect 16/9 gives (int)(256 / 1.777...) = 144. A NaN aspect
		// falls back to a square image.
		int height = double.IsNaN(target.aspect) ? width : (int)(width / target.aspect);
		StartCoroutine(Capture(target, filePath, width, height, OnFinish));
	}
	public void ScreenShot(Camera target, string filePath, int width, int height)
	{
		if (target == null || string.IsNullOrEmpty(filePath))
		{
			return ;
		}

		StartCoroutine(Capture(target, filePath, width, height, null));
	}
	
	static IEnumerator Capture(Camera target, string filePath, int width, int height, System.Action OnFinish)
	{
		if (target == null || string.IsNullOrEmpty(filePath))
		{
			yield break ;
		}

		//画面描画後に実行
		yield return new WaitForEndOfFrame();

		// The temporary render texture gets a 24-bit depth buffer so the camera renders with depth
		// testing.
		RenderTexture renderTex = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32);
		// The camera's current target is kept so the finally block can put it back.
		RenderTexture tempTex = target.targetTexture;
		// ReadPixels copies from whichever render texture is active, so it must point at renderTex
		// before reading.
		RenderTexture.active = renderTex;
		target.targetTexture = renderTex;
 		Texture2D writeTex	 = new Texture2D(width, height, TextureFormat.ARGB32, false);
	 	target.Render();
		
		try
		{
			writeTex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
			writeTex.Apply();

			System.IO.File.WriteAllBytes(filePath, writeTex.EncodeToPNG());
		}
		finally
		{
			RenderTexture.active		= null;
			target.targetTexture		= tempTex;
			// Texture objects are not freed by the garbage collector, so the readback texture is
			// destroyed explicitly.
			Destroy(writeTex);
			RenderTexture.ReleaseTemporary(renderTex);
			renderTex					= null;
		}

		// If writing the file throws, the finally block still restores the camera, but the
		// exception ends the coroutine before OnFinish is reached.
		if (OnFinish != null)
		{
			OnFinish();
		}
	}
}
