using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	/// <summary>
	/// The player's equipment items as the server last sent them. The inventory is requested the
	/// first time it is needed after login, and again at each return home.
	/// </summary>
	public class ItemInventoryModel
	{
		/// <summary>When the inventory is waited for.</summary>
		public enum ItemUpdateScene
		{
			/// <summary>Before first use: requested only if it was not yet since login.</summary>
			FirstUpdate,
			/// <summary>At a return home: requested again.</summary>
			HomeUpdate,
		}

		public List<PossessionItemInfo> EquipItemList { get; private set; }

		/// <summary>True once the inventory was received since login.</summary>
		public bool IsUpdatedOfFirst { get; private set; }

		public ItemInventoryModel()
		{
			EquipItemList = new List<PossessionItemInfo>();
		}

		public static ItemInventoryModel Get()
		{
			return Database.GetInstance().GetModel<ItemInventoryModel>("ItemInventoryModel");
		}

		/// <summary>Forgets the inventory (a new login).</summary>
		public void Reset()
		{
			EquipItemList.Clear();
			IsUpdatedOfFirst = false;
		}

		/// <summary>Requests the inventory when the scene calls for it, and waits for it.</summary>
		public IEnumerator WaitItemUpdate(ItemUpdateScene scene)
		{
			if (scene == ItemUpdateScene.FirstUpdate && IsUpdatedOfFirst)
			{
				yield break;
			}
			WebAPI web = NetworkManager.GetInstance().Web;
			Task<GetInventoryResponse> task = web.Interface.GetInventoryAsync();
			task.OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				EquipItemList.Clear();
				AddItemList(t.Result.ItemInfos);
				IsUpdatedOfFirst = true;
			});
			web.StartTask(task);
			while (!task.IsDone)
			{
				yield return null;
			}
		}

		/// <summary>Takes items the server sent: each updates the item with its id, or joins the inventory. Returns them as held.</summary>
		public List<PossessionItemInfo> AddItemList(List<ItemInfo> infos)
		{
			List<PossessionItemInfo> added = new List<PossessionItemInfo>();
			if (infos == null)
			{
				return added;
			}
			foreach (ItemInfo info in infos)
			{
				PossessionItemInfo item = FindInventoryItemInfo(info.Id, EquipItemList);
				if (item == null)
				{
					item = new PossessionItemInfo(info);
					EquipItemList.Add(item);
				}
				else
				{
					item.UpdateItemInfo(info);
				}
				added.Add(item);
			}
			return added;
		}

		/// <summary>The item with the given id in the list; null when it holds none.</summary>
		public PossessionItemInfo FindInventoryItemInfo(int itemId, List<PossessionItemInfo> inventory)
		{
			return inventory.Find(item => item.Info.Id == itemId);
		}
	}
}
