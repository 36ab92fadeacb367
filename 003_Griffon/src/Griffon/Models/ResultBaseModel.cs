/*
 * Base model for a mission result screen. Subclasses implement Refresh and fill DropItemList and
 * BountyItemList through SetupResultItem, and LevelupDataList through SetupLEvelupData, all from
 * server protocol arrays. ResultItem wraps one equipment or stacked entry and derives a
 * treasure-box rarity from table lookups. RareComparer and TypeComparer order those items. The
 * three lists are created only in the constructor and are cleared and refilled in place, so a
 * caller's reference to a list stays valid.
 */
using System.Collections.Generic;
using GriffonData;

namespace Griffon.Models
{
	public abstract class ResultBaseModel : System.IDisposable, IModel
	{
		public List<ResultItem> DropItemList { get; private set; }

		public List<ResultItem> BountyItemList { get; private set; }

		public bool IsItemOverflow { get; protected set; }

		public List<LevelupData> LevelupDataList { get; private set; }

		public ResultBaseModel()
		{
			DropItemList = new List<ResultItem>();
			BountyItemList = new List<ResultItem>();
			LevelupDataList = new List<LevelupData>();
		}

		public abstract void Refresh();

		/// <summary>
		/// Clears itemList, then appends equipment entries followed by stacked entries, each group
		/// in the order received. Entries with masterid 0 or type 0 are skipped, and a null array
		/// adds nothing.
		/// </summary>
		protected void SetupResultItem(List<ResultItem> itemList, mission_protocol.equip_item_struct[] equip_item , mission_protocol.result_stacked_item_struct[] stack_item)
		{
			itemList.Clear();
			if (equip_item != null)
			{
				foreach (mission_protocol.equip_item_struct data in equip_item)
				{
					if (data.masterid != 0) itemList.Add( new ResultItem(data));
				}
			}
			if (stack_item != null)
			{
				foreach (mission_protocol.result_stacked_item_struct data in stack_item)
				{
					if (data.type != 0) itemList.Add( new ResultItem(data));
				}
			}
		}
		/// <summary>
		/// Replaces LevelupDataList with one LevelupData per bounty entry. There is no null check
		/// here, so dataList must not be null.
		/// </summary>
		protected void SetupLEvelupData(mission_protocol.campaign_bounty_struct[] dataList)
		{
			LevelupDataList.Clear();
			LevelupDataList.Capacity = dataList.Length;
			foreach (var data in dataList)
			{
				LevelupDataList.Add(new LevelupData(data));
			}
		}

		/// <summary>
		/// Checks both lists at once. Before a subclass fills them, this reports the empty state
		/// from the constructor.
		/// </summary>
		public bool IsGetItemNothing()
		{
			return(BountyItemList.Count == 0 && DropItemList.Count == 0);
		}

		/// <summary>
		/// Checks drops before bounty and returns at the first stacked item with id 9001. Equipment
		/// items have null StackedItemData, so they never match.
		/// </summary>
		public bool IsStoneExist()
		{
			if (IsStoneExist(DropItemList)) return true;
			if (IsStoneExist(BountyItemList)) return true;
			return false;
		}

		private bool IsStoneExist(List<ResultItem> list)
		{
			foreach (ResultItem item in list)
			{
				if (item != null && item.StackedItemData != null && item.StackedItemData.id == 9001)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sums Value over matching stacked items in both lists. For example, drops holding 3 and
		/// bounty holding 2 give 5.
		/// </summary>
		public uint GetTotalStoneCount()
		{
			uint count = GetStoneCount(DropItemList);
			count += GetStoneCount(BountyItemList);
			return count;
		}

		private uint GetStoneCount(List<ResultItem> list)
		{
			uint count = 0;
			foreach (ResultItem item in list)
			{
				if (item != null && item.StackedItemData != null && item.StackedItemData.id == 9001)
				{
					count += item.Value;
				}
			}
			return count;
		}

		#region content IModel implementation

		public virtual void Dispose()
		{

		}

		public virtual void Save()
		{
            }

		public virtual void Reset()
		{
		}

		public virtual void Request()
		{
			Refresh();
         }
		#endregion

		/// <summary>
		/// ドロップアイテムの情報クラス.
		/// </summary>
		public class ResultItem
		{
			public enum ItemType
			{
				Equipment,
				Stacked,
            }

			public enum TreasureBoxRarity
			{
				Evolution,
				Normal,
				Silver,
				Gold,
				Rainbow,
				Doragon,
			}

			public System.Nullable<mission_protocol.equip_item_struct> originalEquipItem;
			public System.Nullable<mission_protocol.result_stacked_item_struct> originalStackedItem;
			public EquipmentItem EquipmentItemData { get; private set; }
			public StackItem StackedItemData { get; private set; }
			public ItemType Type { get; private set; }
			public TreasureBoxRarity Rarity { get; private set; }
			public uint Value { get; private set; }

			/// <summary>
			/// Equipment entries always have Value 1. If the table lookup fails or masterid is 0,
			/// it logs and returns early, and Rarity keeps its default, Evolution, the first enum
			/// member.
			/// </summary>
			public ResultItem(mission_protocol.equip_item_struct equipitem)
			{
                originalEquipItem = equipitem;
                Type = ItemType.Equipment;
				EquipmentItemData = EquipmentItemTableHelper.GetEquipItem((int)equipitem.masterid);
				Value = 1;
				
				if(EquipmentItemData == null || equipitem.masterid == 0)
				{
					Logger.Error("ResultItem : Equipment item not found:" + equipitem.masterid);
					return;
				}

				// Maps table rarity to bands: below 10 is Normal, 10 to 19 is Silver or Gold, 20
				// to 29 is Rainbow, and 30 or more is Doragon. For example, rarity 15 whose first
				// prefix has rarity 12 gives Gold.
				if ((int)EquipmentItemData.rarity < 10)
				{
					Rarity = TreasureBoxRarity.Normal;
				}
				else if ((int)EquipmentItemData.rarity < 20)
				{
					// Only the first prefix is examined. With no prefix, or one that is missing or
					// below rarity 10, the item is Silver.
					if (equipitem.prefix.Length == 0)
					{
						Rarity = TreasureBoxRarity.Silver;
					}
					else
					{
						PrefixData prefix = PrefixTableHelper.GetPrefixInfo((int)equipitem.prefix[0].masterid);
						if (prefix != null && (int)PrefixTableHelper.GetParam(prefix).rarity >= 10)
						{
							Rarity = TreasureBoxRarity.Gold;
						}
						else
						{
							Rarity = TreasureBoxRarity.Silver;
						}
					}
				}
				else if ((int)EquipmentItemData.rarity < 30)
				{
					Rarity = TreasureBoxRarity.Rainbow;
				}
				else
				{
					Rarity = TreasureBoxRarity.Doragon;
				}
			}

			/// <summary>
			/// For stacked entries, Value carries the server count. Evolution-type items rank
			/// Evolution, table id 5 ranks Doragon, and all others rank Gold. A failed lookup logs
			/// an error and keeps the default rarity, but Value is still recorded.
			/// </summary>
			public ResultItem(mission_protocol.result_stacked_item_struct stackeditem)
			{
                originalStackedItem = stackeditem;
                Type = ItemType.Stacked;
				StackedItemData = StackedItemTableHelper.GetStackItem((int)stackeditem.type);

				if (StackedItemData == null)
				{
					Logger.Error("ResultItem : Staked item not found:" + stackeditem.type);
				}
				else if (StackedItemData.itemType == STACKED_ITEM_TYPE.EVOLUTION_ITEM)
				{
					Rarity = TreasureBoxRarity.Evolution;
				}
				else if (StackedItemData.id == 5)
				{
					Rarity = TreasureBoxRarity.Doragon;
				}
				else
				{
					Rarity = TreasureBoxRarity.Gold;
				}

				Value = stackeditem.value;
			}
		}

		/// <summary>
		/// Orders by descending Rarity and puts nulls last. Equal rarities compare as 0, so
		/// List.Sort may leave them in any order.
		/// </summary>
		public class RareComparer : IComparer<ResultItem>
		{
			public RareComparer()
			{

			}

			public int Compare(ResultItem x, ResultItem y)
			{
				return RareComp(x, y);
			}

			public static int RareComp(ResultItem x, ResultItem y)
			{
				if (x == null && y == null)
				{
					return 0;
				}
				if (x == null)
				{
					return 1;
				}
				if (y == null)
				{
					return -1;
				}

				if (x.Rarity < y.Rarity)
				{
					return 1;
				}
				if (x.Rarity > y.Rarity)
				{
					return -1;
				}

				return 0;
			}
		}

		/// <summary>
		/// Puts nulls first and Equipment before Stacked, following enum order. Two equipment items
		/// fall back to descending rarity, and two stacked items fall back to ascending table id,
		/// which reads StackedItemData without a null check.
		/// </summary>
		public class TypeComparer : IComparer<ResultItem>
		{
			public TypeComparer()
			{
			}

			public int Compare(ResultItem x, ResultItem y)
			{
				if (x == null && y == null)
				{
					return 0;
				}
				if (x == null)
				{
					return -1;
				}
				if (y == null)
				{
					return 1;
				}
				if (x.Type < y.Type)
				{
					return -1;
				}
				if (x.Type > y.Type)
				{
					return 1;
				}
				if (x.Type == ResultItem.ItemType.Equipment)
				{
					return RareComparer.RareComp(x, y);
				}
				if (x.StackedItemData.id < y.StackedItemData.id)
				{
					return -1;
				}
				if (x.StackedItemData.id > y.StackedItemData.id)
				{
					return 1;
				}
				return 0;
			}
		}

		public class LevelupData
		{
			public uint Level { get; private set; }
			public uint MinValue { get; private set; }
			public uint MaxValue { get; private set; }
			public uint BeginValue { get; private set; }
			public uint EndValue { get; private set; }

			public List<ResultItem> EquipBounty { get; private set; }
			public List<ResultItem> StackBounty { get; private set; }

			public LevelupData(mission_protocol.campaign_bounty_struct data)
			{
				Level = data.level;
				// Rebases the gauge so its minimum is 0. With min 100, begin 130, end 180 and max
				// 200, this gives BeginValue 30, EndValue 80 and MaxValue 100.
				BeginValue = data.gage_begin - data.gage_min;
				EndValue = data.gage_end - data.gage_min;
				MinValue = 0;
				MaxValue = data.gage_max - data.gage_min;

				// Every bounty entry becomes a ResultItem, including entries with masterid 0 or
				// type 0 that SetupResultItem would skip.
				EquipBounty = new List<ResultItem>(data.bounty_equip_item.Length);
				foreach (mission_protocol.equip_item_struct item in data.bounty_equip_item)
				{
					EquipBounty.Add(new ResultItem(item));
				}

				StackBounty = new List<ResultItem>(data.bounty_stacked_item.Length);
				foreach (mission_protocol.result_stacked_item_struct item in data.bounty_stacked_item)
				{
					StackBounty.Add(new ResultItem(item));
				}
			}
		}
	}
}
