// Stand-in for NGUI's UIDraggablePanel, UIDragPanelContents and SpringPanel (the UI widget kit,
// 2.x API): a scroll view over its panel, whose content bounds are measured from its child
// widgets; with no input nothing is dragged and no spring moves it. Not NGUI's code.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
	/// <summary>The box around the child widgets, in the panel's space.</summary>
	public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform); } }
}

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
}

public class SpringPanel : MonoBehaviour { }
