/*
 * Connects an NGUI UIAnchor to a camera. In Awake, and again in Start if the anchor still has no
 * camera, a camera found by the configured name replaces the anchor's camera. If no name is set or
 * no camera is found, the anchor's current camera name is copied back into m_cameraName.
 */
using  UnityEngine;

[RequireComponent(typeof(UIAnchor))]
[ExecuteInEditMode]
[AddComponentMenu( "Griffon/UI/NGUI/Anchor" )]
public class AnchorHelper : LinkCameraHelper
{
	private UIAnchor target;

	private void Awake()
	{
		target = gameObject.GetComponent< UIAnchor >();
		if( target != null ){
			FindCameraAtAnchor( target );
		}
	}

	private void Start()
	{
		if( target != null && target.uiCamera == null ){
			FindCameraAtAnchor( target );
		}
	}

	private void FindCameraAtAnchor( UIAnchor anchor )
	{
		if( m_cameraName != null && m_cameraName.Length > 0 ){
			Camera _LinkCamera = GetCamera();
			if( null != _LinkCamera ){
				anchor.uiCamera = _LinkCamera;
				return;
			}
		}
		
		if( anchor.uiCamera != null ){
			m_cameraName = anchor.uiCamera.name;
		}
	}
}
