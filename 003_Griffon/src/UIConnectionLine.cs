/*
 * Sets this object at the midpoint between two transforms, rotated along the parent-to-child
 * direction. It stretches LineSprite's x scale to their distance.
 */
using UnityEngine;

public class UIConnectionLine : GriffonBehaviour
{
	[SerializeField]
	protected UISprite LineSprite;

	public void ConnectLine(Transform parentTransform,Transform childTransform)
	{
		var	line		= childTransform.position - parentTransform.position;
		transform.position	= parentTransform.position + line * 0.5f;
		
		var	line_angle	= Mathf.Atan2( line.y, line.x ) * Mathf.Rad2Deg;
		transform.rotation	= Quaternion.Euler( 0, 0, line_angle );

        // The length uses local positions, so it is measured in the parent's space rather than in
        // world units.
        var local_line = childTransform.localPosition - parentTransform.localPosition;

		var	length_scale		= LineSprite.transform.localScale;
		length_scale.x		= local_line.magnitude;
		LineSprite.transform.localScale	= length_scale;	
	}
	
	public void Hide(bool hide)
	{
		LineSprite.enabled = ! hide;
	}
}
