using UnityEngine;

/// <summary>
/// A row of an InfiniteList: the list hands it the data of the item it shows now, and a row is
/// used again for another item as the list scrolls.
/// </summary>
public abstract class InfiniteListItem : GriffonBehaviour
{
	/// <summary>The data of one item of the list: its index in the list and its row height.</summary>
	public interface IInfiniteListItem
	{
		int ListItemID { get; set; }

		float Height { get; set; }
	}

	/// <summary>The item this row shows.</summary>
	public IInfiniteListItem Data { get; protected set; }

	public abstract void Setup(IInfiniteListItem listItem);
}
