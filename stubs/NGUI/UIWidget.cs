// Stand-in for NGUI's UIWidget (the UI widget kit, 2.x API): the base of sprites, labels and
// textures. It keeps its colour, depth and pivot; nothing is drawn. Not NGUI's code.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color { get; set; } = Color.white;
	public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
	public int depth { get; set; }
	public Pivot pivot { get; set; } = Pivot.Center;
	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }
	/// <summary>The widget's size before its transform's scale: one unit, as for a sprite.</summary>
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	public void MarkAsChanged() { }
	public virtual void MakePixelPerfect() { }
	public void Update() { }
}
