/*
 * Adds a disabled-slot sprite overlay to a prefix slot; it is hidden on Awake and toggled by
 * DisplayDisableSlotFilter.
 */
using GriffonData;
using UnityEngine;


public class UIDetailItemListPrefixSlot : UIPrefixSlot
{
	[SerializeField] private UISprite	disabledSlotSprite;



	void Awake()
	{
		disabledSlotSprite.enabled = false;
	}

	public void DisplayDisableSlotFilter( bool show )
	{
		disabledSlotSprite.enabled = show;
	}

}
