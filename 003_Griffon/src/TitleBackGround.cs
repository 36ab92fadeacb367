/*
 * Creates one instance of a background prefab when this object awakes and puts it under this
 * object.
 */
using UnityEngine;

public class TitleBackGround : GriffonBehaviour
{

	[SerializeField]
	private GameObject backGroundPrefab;

	void Awake ()
	{

		if( backGroundPrefab != null )
		{
			// Instantiate our prefab.
			GameObject work_object = (GameObject)Instantiate( backGroundPrefab );
			if( work_object != null )
			{
				// Setting the parent keeps the world pose, so the prefab's local position and
				// rotation are copied afterwards to place the copy relative to this object.
				work_object.transform.parent = transform;
				work_object.transform.localPosition = backGroundPrefab.transform.localPosition;
				work_object.transform.localRotation = backGroundPrefab.transform.localRotation;
			}
		}
	}
}
