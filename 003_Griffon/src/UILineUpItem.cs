using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UILineUp に並べられる項目。m_listIndex の順に、m_width x m_height の枠として置かれる
/// </summary>
[AddComponentMenu( "Griffon/UI/Other/LineUp Item" )]
public class UILineUpItem : GriffonBehaviour
{
	public int		m_listIndex	= 0;
	public int		m_width		= 0;
	public int		m_height	= 0;
	/// <summary>
	/// この項目を並べる UILineUp の m_itemTargetIndex
	/// </summary>
	public int		m_targetIndex = 0;
	/// <summary>
	/// true なら位置を枠の中心に置く (false なら左上)
	/// </summary>
	public bool		m_isBasePointCenter = false;
	/// <summary>
	/// 表示・非表示が変わったときに並べ直しを頼む UILineUp
	/// </summary>
	public UILineUp	m_linkLineUp;

	private Dictionary<UIWidget, int> m_baseDepths;

	public void SetUp(int width, int height, int list_index, int target_index)
	{
		m_width = width;
		m_height = height;
		m_listIndex = list_index;
		m_targetIndex = target_index;
	}

	/// <summary>
	/// 子孫のウィジェットの描画順を、元の depth に depth を足した値にする
	/// </summary>
	public void SetDepth(int depth)
	{
		if (m_baseDepths == null)
		{
			m_baseDepths = new Dictionary<UIWidget, int>();
			foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
			{
				m_baseDepths[widget] = widget.depth;
			}
		}
		foreach (KeyValuePair<UIWidget, int> pair in m_baseDepths)
		{
			if (pair.Key != null)
			{
				pair.Key.depth = pair.Value + depth;
			}
		}
	}

	private void OnEnable()
	{
		RequestLinkReposition();
	}

	private void OnDisable()
	{
		RequestLinkReposition();
	}

	private void RequestLinkReposition()
	{
		if (m_linkLineUp != null)
		{
			m_linkLineUp.RequestReposition();
		}
	}
}
