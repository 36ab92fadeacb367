/*
 * Holds editor preview settings: root object, focus flag, preview and main cameras, render
 * texture, size (600 by 400 by default), and camera names.
 */
using UnityEngine;

public class PreviewEdit : MonoBehaviour
{
	public GameObject m_rootObject;
	public bool m_isFocusCheck = false;
	public Camera m_camera;
	public Camera m_mainCamera;
	public RenderTexture m_renderTexture;
	public float m_previewWidth = 600.0f;
	public float m_previewHeight = 400.0f;
	public string m_cameraName = "Main Camera";
	public string m_cameraNewName = string.Empty;
}
