/*
 * Splits size items into pages of page_max items and clamps the requested zero-based page into
 * range. It works out the item range from DispStart up to DispEnd to show, then can push the last
 * page index and the current page into a ChangePageBtn.
 */
using UnityEngine;

namespace Griffon {
public class PageInfo
{
	// PUBLIC PARAM
	
	public PageInfo() {}
	
	public int MaxPage { get; set; }
	public int NextPage { get; set; }
	public int DispStart { get; set; }
	public int DispEnd { get; set; }
	
	public int Size { get; private set; }
	
	
	// PUBLIC METHOD
	
	public void Update(int size, int page, int page_max)
	{
		Size = size;
		
		// MaxPage is the last zero-based page index. Size 20 with page_max 10 gives 2, then drops
		// to 1 because the last page is exactly full; size 0 stays 0.
		MaxPage = (size / page_max);
		if (MaxPage != 0 && (size % page_max) == 0)
		{
			MaxPage--;
		}
		
		NextPage = Mathf.Clamp(page, 0, MaxPage);
		DispStart = NextPage * page_max;
		DispEnd = DispStart + page_max;
		
		if (size < DispEnd)
		{
			DispEnd = size;
		}
	}
	
	public void UpdatePageBtn(ChangePageBtn obj)
	{
		if (obj == null)
		{
			return;
		}
		
		// MaxPage is set before Page, so the button's clamp is checked against the new bound.
		obj.MaxPage = (uint)MaxPage;
		obj.Page = (uint)NextPage;
	}
}
}
