/*
 * Resizes a frame widget's scale to fit a label whenever Text is set. It adds padding, keeps the
 * width at least baseWidth and never lets the height fall below its current value; scaleType
 * chooses which axes change.
 */
using UnityEngine;

public class UITextFrame : GriffonBehaviour
{
	[SerializeField] private UILabel label;
	[SerializeField] private UIWidget frame;

	[SerializeField] private float addWidth;
	[SerializeField] private float addHeight;

	public enum ScaleType
	{
		BothSides = 0,
		WidthOnly = 1,
		HeightOnly = 2,
	}
	[SerializeField] private ScaleType scaleType = ScaleType.WidthOnly;

	[SerializeField]
	private float baseWidth = 10f;

	public string Text
	{
		set
		{
			if (frame != null)
			{
				Transform t = frame.gameObject.transform;

				float width = t.localScale.x;
				float height = t.localScale.y;

				if( label != null)
				{
					label.text = value;
					Vector2 size = label.relativeSize;

					// For example, a label 40 wide at scale 1 with addWidth 8 gives a width of 48,
					// or baseWidth if that is larger.
					if( scaleType != ScaleType.HeightOnly)
						width = Mathf.Max(baseWidth, size.x * label.transform.localScale.x + addWidth);

					// Height can only grow, because it never drops below the frame's current
					// height.
					if( scaleType != ScaleType.WidthOnly)
						height = Mathf.Max(height, size.y * label.transform.localScale.y + addHeight);
				}

				t.localScale = new Vector3(width, height, t.localScale.z);
			}
		}
	}

	public void Hide(bool hide = true)
	{
		gameObject.SetActive(! hide );
	}
	public void HideWidget(bool hide)
	{
		if( label != null )
			label.enabled = ! hide;
		if( frame != null )
			frame.enabled = ! hide;
	}
}
