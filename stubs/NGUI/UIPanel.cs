// Stand-in for NGUI's UIPanel and UIDrawCall (the UI widget kit, 2.x API): a panel keeps its
// alpha and its clipping mode, range and softness; nothing is drawn. Not NGUI's code.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha { get; set; } = 1f;
	public UIDrawCall.Clipping clipping { get; set; }
	/// <summary>Centre (x, y) and size (z, w) of the clipped area.</summary>
	public Vector4 clipRange { get; set; }
	public Vector2 clipSoftness { get; set; } = new Vector2(40f, 40f);
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, SoftClip = 3 }
}
