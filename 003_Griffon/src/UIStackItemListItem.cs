/*
 * List row that passes a stack item, given as model info or as a code looked up in the model, to
 * its info view.
 */
using UnityEngine;

using GriffonData;

using Griffon.Models;

using Solleren.Griffon.Network;

public class UIStackItemListItem : UIListItemBase
{
	[SerializeField]
	private UIStackItemInfo itemInfo;
	
	public void SetItem(int code)
	{
		SetItem(StackItemModel.Get().GetInfo(code));
	}

    public void SetItem(Griffon.Models.StackItemModelInfo info)
    {
		itemInfo.SetItem(info);
    }
}
