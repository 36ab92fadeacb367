/*
 * Drives a UIWidget's colour from the base r, g, b and a values, defaulting to the widget on this
 * object.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Griffon/UI/NGUI/WidgetColorModification")]
public class WidgetColorModification : WidgetColorModificationBase
{
	public UIWidget m_widget;

	public override void Start()
	{
		if (m_widget == null)
		{
			m_widget = GetComponent<UIWidget>();
		}
		// Seeding r, g, b and a from the widget leaves it unchanged at start. Without a widget,
		// base.Start is skipped and Update picks the writer later.
		if (!(m_widget == null))
		{
			r = m_widget.color.r;
			g = m_widget.color.g;
			b = m_widget.color.b;
			a = m_widget.color.a;
			base.Start();
		}
	}

	protected override void UpdateColor()
	{
		if (!(m_widget == null))
		{
			m_updateFunc(m_widget);
		}
	}
}
