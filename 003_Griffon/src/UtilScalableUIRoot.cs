/*
 * Keeps the UIRoot in manual mode, with a height taken from a 960 by 640 design size and raised
 * when the screen is narrower than that ratio. The height is recomputed at Start and when the app
 * pauses.
 */
using System.Diagnostics;
using UnityEngine;

[AddComponentMenu("Griffon/UI/NGUI/UtilScalableUIRoot")]
[ExecuteInEditMode]
public class UtilScalableUIRoot : GriffonBehaviour
{
	private UIRoot uiRoot;

	private int manualHeight = 640;

	private int manualWidth = 960;

	[Conditional("UNITY_EDITOR")]
	private void UpdateScaleInEditor()
	{
		UpdateScale();
	}

	private void Start()
	{
		uiRoot = GetComponent<UIRoot>();
		UpdateScale();
	}

	private void OnApplicationPause(bool flag)
	{
		if (flag)
		{
			UpdateScale();
		}
	}

	private void Update()
	{
	}

	private void UpdateScale()
	{
		if (!(uiRoot == null) && manualWidth > 0 && manualHeight > 0)
		{
			int height = manualHeight;
			// For example, 1024 by 768 gives 768*960 / (1024*640) = 1.125, so the height becomes
			// 720. A wider 1136 by 640 gives about 0.84 and keeps 640.
			float aspectRatio = (float)(Screen.height * manualWidth) / (float)(Screen.width * manualHeight);
			if (aspectRatio > 1f)
			{
				height = (int)((float)height * aspectRatio);
			}
			if (uiRoot.automatic)
			{
				uiRoot.automatic = false;
			}
			if (uiRoot.manualHeight != height)
			{
				uiRoot.manualHeight = height;
			}
		}
	}
}
