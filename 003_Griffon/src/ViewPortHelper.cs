/*
 * Points the UIViewport at the camera named in m_cameraName when GetCamera finds it; otherwise it
 * records the name of the viewport's existing camera. Start tries again if Awake left the viewport
 * without a camera.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Griffon/UI/NGUI/Viewport")]
[RequireComponent(typeof(UIViewport))]
public class ViewPortHelper : LinkCameraHelper
{
	private UIViewport target;

	private void Awake()
	{
		target = GetComponent<UIViewport>();
		if (target != null)
		{
			FindCameraAtViewport(target);
		}
	}

	private void Start()
	{
		if (target != null && target.sourceCamera == null)
		{
			FindCameraAtViewport(target);
		}
	}

	private void FindCameraAtViewport(UIViewport viewport)
	{
		// A null or empty name skips the lookup and falls through to recording the assigned
		// camera.
		if (m_cameraName != null && m_cameraName.Length != 0)
		{
			Camera camera = GetCamera();
			if (null != camera)
			{
				viewport.sourceCamera = camera;
				return;
			}
		}
		if (viewport.sourceCamera != null)
		{
			m_cameraName = viewport.sourceCamera.name;
		}
	}
}
