/*
 * Shows each of the three prefix remove buttons only when the displayed item has matching prefix
 * data; unset button references are skipped.
 */
using UnityEngine;

public class SynthesisPrefixBaseItemDetail : ItemBasic 
{
	public GameButton	m_prefix1RemoveBtn;
	public GameButton	m_prefix2RemoveBtn;
	public GameButton	m_prefix3RemoveBtn;


	/// <summary>
	/// アイテムの見た目の更新
	/// </summary>
	public override void UpdateItemEx()
	{
		if( m_prefix1RemoveBtn != null )
		{
			m_prefix1RemoveBtn.gameObject.SetActive( m_item.Prefix1Data != null );
		}

		if( m_prefix2RemoveBtn != null )
		{
			m_prefix2RemoveBtn.gameObject.SetActive( m_item.Prefix2Data != null );
		}

		if( m_prefix3RemoveBtn != null )
		{
			m_prefix3RemoveBtn.gameObject.SetActive( m_item.Prefix3Data != null );
		}
	}
}
