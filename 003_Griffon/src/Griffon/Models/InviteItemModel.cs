using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// What an invitation code earned the player, as the server last sent it, in the form the
	/// acquired-items list shows: the equipment, the stacked items and the gold.
	/// </summary>
	public partial class InviteItemModel
	{
		public List<AcquisitionItemInfo> AcquisitionInviteItemList { get; private set; }

		public InviteItemModel()
		{
			AcquisitionInviteItemList = new List<AcquisitionItemInfo>();
		}

		public static InviteItemModel Get()
		{
			return Database.GetInstance().GetModel<InviteItemModel>("InviteItemModel");
		}

		/// <summary>Replaces the list with the reward the server sent; none (null) empties it.</summary>
		public void UpdateAcquisitionInviteItemList(InviteItem item)
		{
			AcquisitionInviteItemList.Clear();
			if (item == null)
			{
				return;
			}
			if (item.ItemCode.HasValue)
			{
				AcquisitionEquipItemInfo equip = new AcquisitionEquipItemInfo();
				equip.SetItem(item.ItemCode);
				AcquisitionInviteItemList.Add(equip);
			}
			if (item.StackedItemCode.HasValue)
			{
				AcquisitionStackItemInfo stack = new AcquisitionStackItemInfo();
				stack.SetItem(item.StackedItemCode, item.StackedItemCount);
				AcquisitionInviteItemList.Add(stack);
			}
			if (item.Gold != 0)
			{
				AcquisitionMoneyInfo money = new AcquisitionMoneyInfo();
				money.SetItem(item.Gold, null);
				AcquisitionInviteItemList.Add(money);
			}
		}
	}
}
