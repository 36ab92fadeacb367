/*
 * Shows a stack item's icon, name, description and count. The overloads take a master entry,
 * network info or model info and turn it into a master item plus an optional count.
 */
using UnityEngine;
using GriffonData;

public class UIStackItemInfo : GriffonBehaviour
{
	[SerializeField]
	UIStackItemIconRoot iconRoot;
	[SerializeField]
	private UILabel nameLable;
	[SerializeField]
	private UILabel descriptionLabel;
	[SerializeField]
	private UILabel countLabel;


	public void SetItem(StackItem item)
	{
		SetItem(item,null);
	}

	public void SetItem(StackItem item,int? itemCount)
	{
		if (iconRoot != null) {
			iconRoot.SetItem(item.Icon);
		}

		if (nameLable != null) {
			nameLable.text = item.name;
		}

		if (descriptionLabel != null) {
			descriptionLabel.text = item.description;
		}

		if (countLabel != null) {
			// A null count clears the label; otherwise the count is formatted with a table string.
			if (itemCount.HasValue) {
				countLabel.text = string.Format(StringTableHelper.GetStringData(62, 6),itemCount.Value);

			} else {
				countLabel.text = string.Empty;
			}
		}
	    
	}

	public void SetItem(Solleren.Griffon.Network.StackedItemInfo info)
	{
		var stackItem = StackedItemTableHelper.GetStackItem(info.Code);
		if (stackItem == null) {
			return;
		}
		SetItem(stackItem,info.Count);
	}

	public void SetItem(Griffon.Models.StackItemModelInfo info)
	{
		// The one-argument overload clears the count first, and it is then rewritten from the
		// model info.
		SetItem(info.Master);

		// Count情報は、Infoについてくる
		if (countLabel != null) {
			
			countLabel.text = string.Format(StringTableHelper.GetStringData(62, 6),info.Count);
			
		}
	}
}
