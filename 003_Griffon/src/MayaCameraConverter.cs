/*
 * Each LateUpdate, copies this object's local scale x, y and z into the child camera's near clip,
 * far clip and field of view.
 */
using UnityEngine;

public class MayaCameraConverter : MonoBehaviour 
{
	public Transform CachedTransform {
		get;
		set;
	}

	Camera m_camera;

	void Awake () 
	{
		CachedTransform = transform;
		m_camera = GetComponentInChildren<Camera>();
	}
	
	void LateUpdate () {
		m_camera.nearClipPlane = CachedTransform.localScale.x;
		m_camera.farClipPlane  = CachedTransform.localScale.y;
		m_camera.fieldOfView   = CachedTransform.localScale.z;
	}
}
