/*
 * Keeps a zero-based page index and its upper bound, locks the first and previous buttons on page
 * 0 and the last and next buttons on the final page, and shows the page as a one-based "current /
 * total" label. The Btn_ handlers move the page and then raise OnPageChange. Setting Page or
 * MaxPage from code refreshes the buttons and label but does not raise the event.
 */
using UnityEngine;
using System;
using Griffon;

public class ChangePageBtn : GriffonBehaviour
{
	// PUBLIC PARAM
	public UILabel m_pageLabel;
	public GameButton m_btnFirst;
	public GameButton m_btnPrev;
	public GameButton m_btnLast;
	public GameButton m_btnNext;
	
	public Action<uint> OnPageChange;
	
	
	// PUBLIC METHOD
	public uint Page
	{
		get
		{
			return m_page;
		}
		set
		{
			if (m_page != value)
			{
				m_page = value;
			}
			
			// The refresh runs even when the value is unchanged, so assigning the same page still
			// updates the buttons and label.
			UpdatePage();
		}
	}

	public uint MaxPage
	{
		get
		{
			return m_maxPage;
		}
		set
		{
			if (m_maxPage != value)
			{
				m_maxPage = value;
				// Shrinking MaxPage below the current page clamps Page, and Page's setter then
				// does the refresh; otherwise the refresh is done here.
				if (m_maxPage < Page)
				{
					Page = m_maxPage;
				}
				else
				{
					UpdatePage();
				}
			}
		}
	}
	
	// PRIVATE PARAM
	private uint m_page;
	/// <summary>
	/// Starts at uint.MaxValue, so until MaxPage is assigned, m_maxPage + 1 in the label wraps to
	/// 0.
	/// </summary>
	private uint m_maxPage = uint.MaxValue;
	
	// PRIVATE METHOD
	private void notifySelectPage()
	{
		if (OnPageChange != null)
		{
			OnPageChange((uint)m_page);
		}
	}
	
	private void UpdatePage()
	{
		if (m_btnFirst != null)
		{
			m_btnFirst.SetButtonLock(Page == 0);
		}
		
		if (m_btnPrev != null)
		{
			m_btnPrev.SetButtonLock(Page == 0);
		}
		
		if (m_btnLast != null)
		{
			// MaxPage 0 means there is a single page, so forward movement stays locked.
			m_btnLast.SetButtonLock(Page == MaxPage || MaxPage == 0);
		}
		
		if (m_btnNext != null )
		{
			m_btnNext.SetButtonLock(Page == MaxPage || MaxPage == 0);
		}
		
		if (m_pageLabel != null)
		{
			m_pageLabel.text = string.Format("{0:d} / {1:d}", m_page + 1, m_maxPage + 1);
		}
	}
	
	private void Btn_TopPage(GameObject gameobject)
	{
		Page = 0;
		notifySelectPage();
	}
	
	private void Btn_PrevPage(GameObject gameoject)
	{
		// The page is cast to int before subtracting, so page 0 gives -1 and Max returns 0 instead
		// of the uint wrapping to 4294967295.
		Page = (uint)Mathf.Max(0, (int)Page - 1);
		notifySelectPage();
	}
	
	private void Btn_NextPage(GameObject gameobject)
	{
		Page = (uint)Mathf.Min(Page + 1, MaxPage);
		notifySelectPage();
	}
	
	private void Btn_BottomPage(GameObject gameobject)
	{
		Page = MaxPage;
		notifySelectPage();
	}
}
