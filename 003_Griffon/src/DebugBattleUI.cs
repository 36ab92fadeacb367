/*
 * Polls once per frame, with no time limit, for a camera named m_uiCameraName, then assigns it to
 * every UIAnchor in m_anchors.
 */
using UnityEngine;
using System.Collections;

public class DebugBattleUI : MonoBehaviour 
{
	public UIAnchor[] m_anchors;
	public string m_uiCameraName;

	void Start()
	{
		StartCoroutine("CameraHelp");
	}

	void DebugButtonRoot()
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if ( player != null )
		{

		}
	}

	private IEnumerator CameraHelp()
	{
		Camera camera = null;
		while ( camera == null )
		{
			camera = LinkCameraHelper.FindCamera(m_uiCameraName);
			yield return null;
		}
		for ( int i=0; i<m_anchors.Length; ++i )
		{
			UIAnchor anchor = m_anchors[i];
			anchor.uiCamera = camera;
		}
	}
}
