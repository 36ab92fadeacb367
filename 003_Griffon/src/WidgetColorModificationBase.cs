/*
 * While m_enable is set, writes the public r, g, b and a values to a widget every frame, either as
 * the full colour or as the alpha alone. Update picks the writer again when m_updateType changes
 * or none is set, then calls the subclass's UpdateColor, which passes its widget to m_updateFunc.
 */
using UnityEngine;

public abstract class WidgetColorModificationBase : GriffonBehaviour
{
	public enum UpdateType
	{
		Type_Color,
		Type_Alpha
	}

	protected delegate void UpdateFunction(UIWidget widget);

	public UpdateType m_updateType;

	public bool m_enable;

	protected UpdateFunction m_updateFunc;

	/// <summary>
	/// Scratch colour reused for each write.
	/// </summary>
	private Color color;

	public float r = 1f;

	public float g = 1f;

	public float b = 1f;

	public float a = 1f;

	private UpdateType m_localUpdateType;

	protected abstract void UpdateColor();

	public virtual void Start()
	{
		ChangeUpdateType();
	}

	public virtual void Update()
	{
		if (m_enable)
		{
			if (m_updateType != m_localUpdateType || m_updateFunc == null)
			{
				ChangeUpdateType();
			}
			UpdateColor();
		}
	}

	private void UpdateColor(UIWidget widget)
	{
		if (widget == null)
		{
			return;
		}
		// Writes only when some channel differs by more than float.Epsilon. MarkAsChanged then
		// tells NGUI to refresh the widget.
		if (Mathf.Abs(widget.color.r - r) > float.Epsilon || Mathf.Abs(widget.color.g - g) > float.Epsilon || Mathf.Abs(widget.color.b - b) > float.Epsilon || Mathf.Abs(widget.color.a - a) > float.Epsilon)
		{
			color.r = r;
			color.g = g;
			color.b = b;
			color.a = a;
			widget.color = color;
			widget.MarkAsChanged();
		}
	}

	private void UpdateAlpha(UIWidget widget)
	{
		if (!(widget == null) && Mathf.Abs(widget.color.a - a) > float.Epsilon)
		{
			// Keeps the widget's RGB and replaces only the alpha.
			color.r = widget.color.r;
			color.g = widget.color.g;
			color.b = widget.color.b;
			color.a = a;
			widget.color = color;
			widget.MarkAsChanged();
		}
	}

	protected void ChangeUpdateType()
	{
		switch (m_updateType)
		{
		// Any value other than Type_Alpha uses the full-colour writer.
		default:
			m_updateFunc = UpdateColor;
			break;
		case UpdateType.Type_Alpha:
			m_updateFunc = UpdateAlpha;
			break;
		}
		// Remembered so that Update can notice a change of m_updateType.
		m_localUpdateType = m_updateType;
	}
}
