/*
 * Runs the base class's per-widget update function on a set of UIWidgets. The set is m_list, or
 * all child widgets when the list is empty or m_findUI asks for a rescan. If no widgets are found,
 * m_enable is cleared.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Griffon/UI/NGUI/ChildWidgetColorModification")]
public class ChildWidgetColorModification : WidgetColorModificationBase
{
	public bool m_findUI;
	public UIWidget[] m_list;

	int i;
	int listSize;

	public override void Start()
	{
		if (!IsValid())
			FindChildWidget();
		else
			listSize = m_list.Length;

		base.Start();
	}

	public override void Update()
	{
		if (m_findUI) 
			FindChildWidget();
		
		base.Update();
	}

	protected override void UpdateColor()
	{
		if (m_list == null)
			return;

		// listSize is cached in Start and FindChildWidget, so widgets added to m_list later are
		// not visited until the next rescan.
		for (i = 0; i < listSize; ++i)
		{
			m_updateFunc(m_list[i]);
		}		
	}

	bool FindChildWidget()
	{
		m_list = gameObject.GetComponentsInChildren<UIWidget>();
		m_findUI = false;

		if (!IsValid())
		{
			m_enable = false;
			return false;
		}

		listSize = m_list.Length;

		return true;
	}	

	bool IsValid()
	{
		return (m_list != null && m_list.Length > 0);
	}
}
