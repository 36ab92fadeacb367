using System;
using System.Collections;
using System.Collections.Generic;
using GriffonData;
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
			/// <summary>At a return home: requested again when reserved (a battle reserves it).</summary>
			HomeUpdate,
		}

		/// <summary>The updates asked for ahead (a battle start reserves HomeUpdate).</summary>
		public ItemUpdateScene UpdatedReservation { get; set; }

		public List<PossessionItemInfo> EquipItemList { get; private set; }

		/// <summary>True once the inventory was received since login.</summary>
		public bool IsUpdatedOfFirst { get; private set; }

		public ItemInventoryModel()
		{
			EquipItemList = new List<PossessionItemInfo>();
			BattleResultItemList = new List<PossessionItemInfo>();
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
			UpdatedReservation = ItemUpdateScene.FirstUpdate;
			BattleResultItemList.Clear();
			materialItems.Clear();
			battleStartItemIds = null;
			SynthesisBaseItem = null;
			SynthesisPrefixBaseItem = null;
			SynthesisPrefixMaterialItem = null;
			SynthesisCrystalBaseItem = null;
			SynthesisEvolutionBaseItem = null;
			SynthesisEvolutionMaterialItem = null;
			SynthesisCrystalUseNumber = 0;
			IsMultiEquipmentMode = false;
			DeleteProduction();
		}

		/// <summary>Requests the inventory when the scene calls for it, and waits for it.</summary>
		public IEnumerator WaitItemUpdate(ItemUpdateScene scene)
		{
			bool reserved = (UpdatedReservation & scene) != 0 && scene != ItemUpdateScene.FirstUpdate;
			if (IsUpdatedOfFirst && !reserved)
			{
				yield break;
			}
			UpdatedReservation &= ~scene;
			WebAPI web = NetworkManager.GetInstance().Web;
			Task<GetInventoryResponse> task = web.Interface.GetInventoryAsync();
			task.OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				SetInventory(t.Result.ItemInfos);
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

		/// <summary>Takes the whole inventory the server sent. After a battle, the items that were not held at its start become the battle's result items.</summary>
		private void SetInventory(List<ItemInfo> infos)
		{
			EquipItemList.Clear();
			AddItemList(infos);
			IsUpdatedOfFirst = true;
			if (battleStartItemIds != null && isBattleExited)
			{
				BattleResultItemList = EquipItemList.FindAll(item => !battleStartItemIds.Contains(item.Info.Id));
				battleStartItemIds = null;
				isBattleExited = false;
			}
		}

		private static WebAPI Web
		{
			get { return NetworkManager.GetInstance().Web; }
		}

		/// <summary>Starts a request; onSuccess runs with the response when it completes.</summary>
		private static void Send<T>(Task<T> task, Action<T> onSuccess)
		{
			task.OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				onSuccess(t.Result);
			});
			Web.StartTask(task);
		}

		/// <summary>Takes one item the server sent back and tells the item views.</summary>
		private PossessionItemInfo UpdateOneItem(ItemInfo info)
		{
			List<PossessionItemInfo> items = AddItemList(new List<ItemInfo> { info });
			if (notify_one_item_update != null)
			{
				notify_one_item_update(items[0]);
			}
			return items[0];
		}

		/// <summary>Drops the items with the given ids from the inventory (spent as materials or sold).</summary>
		private void RemoveItems(ICollection<int> itemIds)
		{
			EquipItemList.RemoveAll(item => itemIds.Contains(item.Info.Id));
			BattleResultItemList.RemoveAll(item => itemIds.Contains(item.Info.Id));
		}

		#region Selection and drag (shared by the item windows)

		/// <summary>The item being dragged between the item windows' slots.</summary>
		public static PossessionItemInfo DragDropItem;

		/// <summary>The item chosen in a list; its detail is shown and equip requests take it. Setting it tells the views (notify_slot_select_item_update).</summary>
		public static PossessionItemInfo SelectedItem
		{
			get { return selectedItem; }
			set
			{
				selectedItem = value;
				if (Get().notify_slot_select_item_update != null)
				{
					Get().notify_slot_select_item_update(value);
				}
			}
		}

		private static PossessionItemInfo selectedItem;

		/// <summary>Set when SelectedItem changed and the detail view must show it again.</summary>
		public static bool isNeedUpdateItemDetail;

		/// <summary>While true, the sign window adds the battle result's planned sale to the gold shown.</summary>
		public static bool EnableResultSalePlannedAmount;

		/// <summary>Forgets the inventory and the selections (a change of user).</summary>
		public static void ResetOfSaveItem()
		{
			DragDropItem = null;
			SelectedItem = null;
			isNeedUpdateItemDetail = false;
			EnableResultSalePlannedAmount = false;
			Get().Reset();
		}

		#endregion

		#region Notifications

		public event Action<string> notify_item_update;
		public event Action<string> notify_item_display_update;
		public event Action<PossessionItemInfo> notify_one_item_update;
		public event Action<PossessionItemInfo> notify_slot_select_item_update;
		public event Action<int> notify_sortout_sale_item_update;
		public event Action<string> notify_sortout_finish;
		public event Action<string> notify_synthesis_finish;
		public event Action<PossessionItemInfo> notify_synthesis_base_item_update;
		public event Action<string> notify_synthesis_material_item_update;
		public event Action<PossessionItemInfo> notify_prefix_material_item_update;
		public event Action<PossessionItemInfo> notify_prefix_base_item_update;
		public event Action<Synthesis.PrefixResultInfo> notify_synthesis_prefix_finish;
		public event Action<Synthesis.CrystalResultInfo> notify_synthesis_crystal_finish;
		public event Action<PossessionItemInfo> notify_crystal_base_item_update;
		public event Action<int> notify_change_crystal_use_number;
		public event Action<EQUIPPED_POSITION, PossessionItemInfo> NotifyEquippedItem;
		public event Action<EQUIPPED_POSITION> NotifyRemovedItem;
		public event Action<EQUIPPED_POSITION, PossessionItemInfo> NotifyEquippedCostumeItem;
		public event Action<EQUIPPED_POSITION> NotifyRemovedCostumeItem;
		public event Action NotifyEquippedRecommendedItems;
		public event Action NotifyMultiEquippedItems;
		public event Action NotifyMultiEquipCancel;
		public event Action NotifyToggleEquipment;
		public event Action<PossessionItemInfo> NotifyRemovePrefix;
		/// <summary>"Start" when a synthesis production begins, "Finish" when its result popup was closed.</summary>
		public event Action<string> NotifySynthesisProduction;
		public event Action<Synthesis.EvolutionResultInfo> NotifySynthesisEvolutionFinish;
		public event Action<PossessionItemInfo> NotifyEvolutionMaterialItemUpdate;
		public event Action<PossessionItemInfo> NotifyEvolutionBaseItemUpdate;

		/// <summary>Tells the item lists to show the inventory again.</summary>
		public void NotifyItemUpdate()
		{
			if (notify_item_update != null)
			{
				notify_item_update("Success");
			}
		}

		#endregion

		#region Inventory requests

		/// <summary>Requests the inventory again; onComplete gets the result when it came.</summary>
		public void RequestItemUpdate(Action<string> onComplete)
		{
			Send(Web.Interface.GetInventoryAsync(), response =>
			{
				SetInventory(response.ItemInfos);
				NotifyItemUpdate();
				if (onComplete != null)
				{
					onComplete("Success");
				}
			});
		}

		/// <summary>Shows the inventory again: from the server when request is true, else as held.</summary>
		public void RequestItemDisplayUpdate(bool request)
		{
			if (request)
			{
				RequestItemUpdate(result => RequestItemDisplayUpdate(false));
				return;
			}
			if (notify_item_display_update != null)
			{
				notify_item_display_update("Success");
			}
		}

		/// <summary>Locks or unlocks an item against sale and use as material.</summary>
		public void RequestItemProtect(PossessionItemInfo item, bool isProtect)
		{
			Send(Web.Interface.LockInventoryAsync(item.Info.Id, isProtect), response =>
			{
				item.Info.Locked = isProtect;
				if (notify_one_item_update != null)
				{
					notify_one_item_update(item);
				}
			});
		}

		/// <summary>Sells the items: the server pays their price, and they leave the inventory before onSuccess runs.</summary>
		public void SellInventory(List<int> itemIds, Action onSuccess)
		{
			Send(Web.Interface.SellInventoryAsync(itemIds), response =>
			{
				UserInfoModel.Get().Gold += response.SalePrice;
				UserInfoModel.Get().Refresh();
				RemoveItems(itemIds);
				if (onSuccess != null)
				{
					onSuccess();
				}
			});
		}

		/// <summary>The master item code of the inventory item with the given id; 0 when the inventory holds none.</summary>
		public static int FindInventoryItemID(int itemId, List<PossessionItemInfo> inventory)
		{
			PossessionItemInfo item = inventory.Find(obj => obj.Info.Id == itemId);
			return item == null ? 0 : item.masterItemID;
		}

		#endregion

		#region Battle result sort-out

		/// <summary>The items won in the last battle, once the inventory was received after it.</summary>
		public List<PossessionItemInfo> BattleResultItemList { get; private set; }

		/// <summary>The gold the battle result items chosen for sale bring.</summary>
		public int ResultSalePlannedAmount { get; private set; }

		/// <summary>The warehouse's size.</summary>
		public int ResultWarehouseMax
		{
			get { return UserInfoModel.Get().InventorySize; }
		}

		/// <summary>The items the warehouse will hold once the result items chosen for sale are gone.</summary>
		public int ResultWarehouseFill
		{
			get { return EquipItemList.Count - BattleResultItemList.FindAll(item => item.isSaleSelected).Count; }
		}

		private List<int> battleStartItemIds;
		private bool isBattleExited;

		/// <summary>Notes the items held at the battle's start, and reserves an inventory update for the return home.</summary>
		public void OnBattleStart()
		{
			battleStartItemIds = EquipItemList.ConvertAll(item => item.Info.Id);
			isBattleExited = false;
			BattleResultItemList.Clear();
			ResultSalePlannedAmount = 0;
			UpdatedReservation |= ItemUpdateScene.HomeUpdate;
		}

		/// <summary>The next inventory received gives the battle's result items; the sign window shows their planned sale.</summary>
		public void OnBattleExit()
		{
			isBattleExited = battleStartItemIds != null;
			EnableResultSalePlannedAmount = true;
		}

		/// <summary>Marks the given result items for sale and sums what the marked items bring.</summary>
		public void LocalSaleItemUpdate(List<PossessionItemInfo> saleItems)
		{
			foreach (PossessionItemInfo item in saleItems)
			{
				if (item != null)
				{
					item.isSaleSelected = true;
				}
			}
			ResultSalePlannedAmount = 0;
			foreach (PossessionItemInfo item in BattleResultItemList)
			{
				if (item.isSaleSelected)
				{
					ResultSalePlannedAmount += item.ItemData.sale_price;
				}
			}
			if (notify_sortout_sale_item_update != null)
			{
				notify_sortout_sale_item_update(ResultSalePlannedAmount);
			}
		}

		/// <summary>Sells the result items chosen for sale, then ends the sort-out.</summary>
		public void RequestResultSortOutFinish()
		{
			SellInventory(BattleResultItemList.FindAll(item => item.isSaleSelected).ConvertAll(item => item.Info.Id), () =>
			{
				ResultSalePlannedAmount = 0;
				if (notify_sortout_finish != null)
				{
					notify_sortout_finish("Success");
				}
			});
		}

		#endregion

		#region Equipment

		private bool isMultiEquipmentMode;

		/// <summary>
		/// In multi-equipment mode equip and remove change the items' temporary positions only, until
		/// RequestMultiEquipItems sends them all; leaving the mode otherwise drops them (NotifyMultiEquipCancel).
		/// </summary>
		public bool IsMultiEquipmentMode
		{
			get { return isMultiEquipmentMode; }
			set
			{
				bool cancel = isMultiEquipmentMode && !value;
				isMultiEquipmentMode = value;
				if (cancel)
				{
					ClearTemporaryEquip();
					if (NotifyMultiEquipCancel != null)
					{
						NotifyMultiEquipCancel();
					}
				}
			}
		}

		private void ClearTemporaryEquip()
		{
			foreach (PossessionItemInfo item in EquipItemList)
			{
				item.temporaryEquipPosition = 0;
			}
		}

		/// <summary>The sub slots that belong to a main weapon or armour slot; null for any other slot.</summary>
		public static EQUIPPED_POSITION[] GetRelativeEquipSubPositions(EQUIPPED_POSITION position)
		{
			switch (position)
			{
				case EQUIPPED_POSITION.WEAPON_RIGHT:
					return new[] { EQUIPPED_POSITION.WEAPON_RIGHT_1, EQUIPPED_POSITION.WEAPON_RIGHT_2, EQUIPPED_POSITION.WEAPON_RIGHT_3 };
				case EQUIPPED_POSITION.WEAPON_LEFT:
					return new[] { EQUIPPED_POSITION.WEAPON_LEFT_1, EQUIPPED_POSITION.WEAPON_LEFT_2, EQUIPPED_POSITION.WEAPON_LEFT_3 };
				case EQUIPPED_POSITION.HEAD:
					return new[] { EQUIPPED_POSITION.HEAD_1, EQUIPPED_POSITION.HEAD_2, EQUIPPED_POSITION.HEAD_3 };
				case EQUIPPED_POSITION.BODY:
					return new[] { EQUIPPED_POSITION.BODY_1, EQUIPPED_POSITION.BODY_2, EQUIPPED_POSITION.BODY_3 };
				case EQUIPPED_POSITION.LEG:
					return new[] { EQUIPPED_POSITION.LEG_1, EQUIPPED_POSITION.LEG_2, EQUIPPED_POSITION.LEG_3 };
			}
			return null;
		}

		/// <summary>In multi-equipment mode, marks the item at the position as taken off.</summary>
		private void TemporaryRemove(EQUIPPED_POSITION position)
		{
			PossessionItemInfo current = EquipItemList.Find(obj => obj.temporaryEquipPosition == (int)position);
			if (current == null)
			{
				CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
				int itemId = chara == null ? 0 : chara.GetEquipmentItem(position);
				current = itemId == 0 ? null : FindInventoryItemInfo(itemId, EquipItemList);
			}
			if (current != null)
			{
				current.temporaryEquipPosition = -1;
			}
		}

		/// <summary>Equips SelectedItem at the position on the selected character.</summary>
		public void RequestEquip(EQUIPPED_POSITION position)
		{
			PossessionItemInfo item = SelectedItem;
			if (item == null)
			{
				return;
			}
			if (IsMultiEquipmentMode)
			{
				TemporaryRemove(position);
				item.temporaryEquipPosition = (int)position;
				if (NotifyEquippedItem != null)
				{
					NotifyEquippedItem(position, item);
				}
				return;
			}
			Send(Web.Interface.EquipItemAsync(item.Info.Id, (int)position), response =>
			{
				UserInfoModel.Get().UpdateCharacterInfo(response.CharacterInfo);
				if (NotifyEquippedItem != null)
				{
					NotifyEquippedItem(position, item);
				}
			});
		}

		/// <summary>Takes off the item at the position (item id 0 clears the slot).</summary>
		public void RequestRemoveEquippedItem(EQUIPPED_POSITION position)
		{
			if (IsMultiEquipmentMode)
			{
				TemporaryRemove(position);
				if (NotifyRemovedItem != null)
				{
					NotifyRemovedItem(position);
				}
				return;
			}
			Send(Web.Interface.EquipItemAsync(0, (int)position), response =>
			{
				UserInfoModel.Get().UpdateCharacterInfo(response.CharacterInfo);
				if (NotifyRemovedItem != null)
				{
					NotifyRemovedItem(position);
				}
			});
		}

		/// <summary>Shows SelectedItem as the costume at the position.</summary>
		public void RequestEquipCostumeItem(EQUIPPED_POSITION position)
		{
			PossessionItemInfo item = SelectedItem;
			if (item == null)
			{
				return;
			}
			Send(Web.Interface.EquipCostumeItemAsync(item.Info.Id, (int)position), response =>
			{
				UserInfoModel.Get().UpdateCharacterInfo(response.CharacterInfo);
				if (NotifyEquippedCostumeItem != null)
				{
					NotifyEquippedCostumeItem(position, item);
				}
			});
		}

		/// <summary>Takes off the costume at the position (item id 0 clears the slot).</summary>
		public void RequestRemoveEquippedCostumeItem(EQUIPPED_POSITION position)
		{
			Send(Web.Interface.EquipCostumeItemAsync(0, (int)position), response =>
			{
				UserInfoModel.Get().UpdateCharacterInfo(response.CharacterInfo);
				if (NotifyRemovedCostumeItem != null)
				{
					NotifyRemovedCostumeItem(position);
				}
			});
		}

		/// <summary>The slots of the multi-equip request, in its order.</summary>
		public static readonly EQUIPPED_POSITION[] MultiEquipPositions =
		{
			EQUIPPED_POSITION.WEAPON_RIGHT, EQUIPPED_POSITION.WEAPON_RIGHT_1, EQUIPPED_POSITION.WEAPON_RIGHT_2, EQUIPPED_POSITION.WEAPON_RIGHT_3,
			EQUIPPED_POSITION.WEAPON_LEFT, EQUIPPED_POSITION.WEAPON_LEFT_1, EQUIPPED_POSITION.WEAPON_LEFT_2, EQUIPPED_POSITION.WEAPON_LEFT_3,
			EQUIPPED_POSITION.HEAD, EQUIPPED_POSITION.HEAD_1, EQUIPPED_POSITION.HEAD_2, EQUIPPED_POSITION.HEAD_3,
			EQUIPPED_POSITION.BODY, EQUIPPED_POSITION.BODY_1, EQUIPPED_POSITION.BODY_2, EQUIPPED_POSITION.BODY_3,
			EQUIPPED_POSITION.LEG, EQUIPPED_POSITION.LEG_1, EQUIPPED_POSITION.LEG_2, EQUIPPED_POSITION.LEG_3,
			EQUIPPED_POSITION.ACCESSORY_1, EQUIPPED_POSITION.ACCESSORY_2,
			EQUIPPED_POSITION.SUPPORT_1, EQUIPPED_POSITION.SUPPORT_2, EQUIPPED_POSITION.SUPPORT_3, EQUIPPED_POSITION.SUPPORT_4, EQUIPPED_POSITION.SUPPORT_5, EQUIPPED_POSITION.SUPPORT_6,
			EQUIPPED_POSITION.SUPPORT_7, EQUIPPED_POSITION.SUPPORT_8, EQUIPPED_POSITION.SUPPORT_9, EQUIPPED_POSITION.SUPPORT_10, EQUIPPED_POSITION.SUPPORT_11, EQUIPPED_POSITION.SUPPORT_12,
		};

		/// <summary>Equips every slot at once, the ids in MultiEquipPositions' order; a recommendation's answer raises NotifyEquippedRecommendedItems.</summary>
		public void RequestMultiEquipItems(int?[] ids, bool isRecommended)
		{
			RequestMultiEquipItems(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5], ids[6], ids[7], ids[8], ids[9], ids[10], ids[11], ids[12], ids[13], ids[14], ids[15], ids[16], ids[17], ids[18], ids[19], ids[20], ids[21], ids[22], ids[23], ids[24], ids[25], ids[26], ids[27], ids[28], ids[29], ids[30], ids[31], ids[32], ids[33], isRecommended);
		}

		/// <summary>Equips every slot at once (null leaves a slot empty), in MultiEquipItemAsync's order.</summary>
		public void RequestMultiEquipItems(int? weaponRight, int? weaponRight1, int? weaponRight2, int? weaponRight3, int? weaponLeft, int? weaponLeft1, int? weaponLeft2, int? weaponLeft3, int? head, int? head1, int? head2, int? head3, int? body, int? body1, int? body2, int? body3, int? leg, int? leg1, int? leg2, int? leg3, int? accessory1, int? accessory2, int? support1, int? support2, int? support3, int? support4, int? support5, int? support6, int? support7, int? support8, int? support9, int? support10, int? support11, int? support12, bool isRecommended = false)
		{
			Send(Web.Interface.MultiEquipItemAsync(weaponRight, weaponRight1, weaponRight2, weaponRight3, weaponLeft, weaponLeft1, weaponLeft2, weaponLeft3, head, head1, head2, head3, body, body1, body2, body3, leg, leg1, leg2, leg3, accessory1, accessory2, support1, support2, support3, support4, support5, support6, support7, support8, support9, support10, support11, support12), response =>
			{
				UserInfoModel.Get().UpdateCharacterInfo(response.CharacterInfo);
				ClearTemporaryEquip();
				isMultiEquipmentMode = false;
				Action notify = isRecommended ? NotifyEquippedRecommendedItems : NotifyMultiEquippedItems;
				if (notify != null)
				{
					notify();
				}
			});
		}

		/// <summary>Sets which toggleable equipment the selected character shows.</summary>
		public void RequestToggleEquipment(int showFlags, Action onComplete)
		{
			CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
			if (chara == null)
			{
				return;
			}
			Send(Web.Interface.ToggleEquipmentAsync(showFlags), response =>
			{
				chara.ShowToggleableEquipment = showFlags;
				if (NotifyToggleEquipment != null)
				{
					NotifyToggleEquipment();
				}
				if (onComplete != null)
				{
					onComplete();
				}
			});
		}

		#endregion

		#region Skills from equipped prefixes

		/// <summary>An exclusive skill an equipped item's prefix gives.</summary>
		public class ExSkill
		{
			public uint id;
			public int level;
		}

		/// <summary>The prefixes of the items the character wears (temporary positions count when useTemporary).</summary>
		private IEnumerable<PrefixParam> GetEquippedPrefixes(CharacterInfo chara, bool useTemporary)
		{
			if (chara == null)
			{
				yield break;
			}
			foreach (PossessionItemInfo item in EquipItemList)
			{
				bool equipped = useTemporary ? item.IsEquipped(chara) : chara.IsEquipedItem(item.Info.Id);
				if (!equipped || item.ItemData == null)
				{
					continue;
				}
				for (int slot = 0; slot < 6; slot++)
				{
					PrefixParam param = item.GetSlotPrefixParam(slot);
					if (param != null)
					{
						yield return param;
					}
				}
			}
		}

		/// <summary>The exclusive skills (EX_ABILITY prefixes: the argument is the skill id) of the character's equipment, at their highest level.</summary>
		public List<ExSkill> GetExSkills(CharacterInfo chara, bool useTemporary)
		{
			List<ExSkill> skills = new List<ExSkill>();
			foreach (PrefixParam param in GetEquippedPrefixes(chara, useTemporary))
			{
				if (param.prefixGroup != PREFIX_GROUP.EX_ABILITY)
				{
					continue;
				}
				ExSkill skill = skills.Find(obj => obj.id == (uint)param.argument);
				if (skill == null)
				{
					skills.Add(new ExSkill { id = (uint)param.argument, level = param.level });
				}
				else if (skill.level < param.level)
				{
					skill.level = param.level;
				}
			}
			return skills;
		}

		/// <summary>The skill levels the selected character's equipment adds (SKILL_LEVEL_UP prefixes: skill code to levels).</summary>
		public Dictionary<int, int> GetEquipedSkillPlusLevelPrefix()
		{
			Dictionary<int, int> plus = new Dictionary<int, int>();
			foreach (PrefixParam param in GetEquippedPrefixes(UserInfoModel.Get().GetSelectedCharacter(), false))
			{
				if (param.prefixGroup != PREFIX_GROUP.SKILL_LEVEL_UP)
				{
					continue;
				}
				int level;
				plus.TryGetValue(param.argument, out level);
				plus[param.argument] = level + param.effectValueInt;
			}
			return plus;
		}

		/// <summary>The levels the equipment adds to the skill; 0 when none.</summary>
		public static int GetSkillPlusLevel(Dictionary<int, int> plusList, int skillCode)
		{
			int level;
			return plusList.TryGetValue(skillCode, out level) ? level : 0;
		}

		#endregion

		#region Synthesis

		private PossessionItemInfo synthesisBaseItem;
		private readonly List<PossessionItemInfo> materialItems = new List<PossessionItemInfo>();

		/// <summary>The item a build-up raises; it cannot be its own material.</summary>
		public PossessionItemInfo SynthesisBaseItem
		{
			get { return synthesisBaseItem; }
			set
			{
				synthesisBaseItem = value;
				if (value != null && materialItems.Remove(value))
				{
					value.isMaterialSelect = false;
				}
				if (notify_synthesis_base_item_update != null)
				{
					notify_synthesis_base_item_update(value);
				}
			}
		}

		public void Synthesis_NotifyAddMaterialItem(PossessionItemInfo item)
		{
			if (item == null || item == synthesisBaseItem || materialItems.Contains(item))
			{
				return;
			}
			item.isMaterialSelect = true;
			materialItems.Add(item);
			NotifyMaterialItemUpdate();
		}

		public void Synthesis_NotifyRemoveMaterialItem(PossessionItemInfo item)
		{
			if (item == null || !materialItems.Remove(item))
			{
				return;
			}
			item.isMaterialSelect = false;
			NotifyMaterialItemUpdate();
		}

		public void Synthesis_NotifyRemoveMaterialItemAll()
		{
			foreach (PossessionItemInfo item in materialItems)
			{
				item.isMaterialSelect = false;
			}
			materialItems.Clear();
			NotifyMaterialItemUpdate();
		}

		private void NotifyMaterialItemUpdate()
		{
			if (notify_synthesis_material_item_update != null)
			{
				notify_synthesis_material_item_update("Success");
			}
		}

		/// <summary>
		/// The build-up's preview: the materials' experience added to a copy of the base item. The
		/// cost is taken as the base item's cost for each material.
		/// </summary>
		public Synthesis.PriorInfo SynthesisPriorInfo
		{
			get
			{
				Synthesis.PriorInfo prior = new Synthesis.PriorInfo();
				prior.base_item = synthesisBaseItem;
				prior.material_item_list.AddRange(materialItems);
				prior.material_count = materialItems.Count;
				prior.is_update = synthesisBaseItem != null && materialItems.Count > 0;
				if (synthesisBaseItem == null)
				{
					return prior;
				}
				foreach (PossessionItemInfo item in materialItems)
				{
					prior.add_exp += item.GetMaterialExp();
				}
				prior.cost = synthesisBaseItem.ItemData.cost * materialItems.Count;
				prior.success_rate = synthesisBaseItem.ItemData.enhance.success_rate;
				prior.after_sample_item.Copy(synthesisBaseItem);
				prior.after_sample_item.AddExp(prior.add_exp);
				return prior;
			}
		}

		/// <summary>The last build-up's result.</summary>
		public Synthesis.ResultInfo SynthesisResult { get; private set; }

		private static PossessionItemInfo CopyOf(PossessionItemInfo item)
		{
			PossessionItemInfo copy = new PossessionItemInfo();
			copy.Copy(item);
			return copy;
		}

		/// <summary>Raises SynthesisBaseItem with the chosen materials, which the server spends.</summary>
		public void RequestItemSynthesis(bool production)
		{
			PossessionItemInfo baseItem = synthesisBaseItem;
			if (baseItem == null || materialItems.Count == 0)
			{
				return;
			}
			List<int> materialIds = materialItems.ConvertAll(item => item.Info.Id);
			Send(Web.Interface.EnhanceAsync(baseItem.Info.Id, materialIds), response =>
			{
				Synthesis.ResultInfo result = new Synthesis.ResultInfo();
				result.before_item = CopyOf(baseItem);
				result.before_exp_rate = ExpRate(baseItem);
				Synthesis.ResultSuccess success;
				result.success = Enum.TryParse(response.Goodness, true, out success) ? success : Synthesis.ResultSuccess.Normal;
				UserInfoModel.Get().Gold -= response.PaymentGold;
				UserInfoModel.Get().Refresh();
				RemoveItems(materialIds);
				materialItems.Clear();
				result.after_item = UpdateOneItem(response.ItemInfo);
				result.after_exp_rate = ExpRate(result.after_item);
				SynthesisResult = result;
				StartProduction(production);
				if (notify_synthesis_finish != null)
				{
					notify_synthesis_finish("Success");
				}
			});
		}

		private static float ExpRate(PossessionItemInfo item)
		{
			int next = item.GetNextExp();
			return next == 0 ? 1f : (float)item.GetDeltaExp() / next;
		}

		private bool isProductionPlaying;

		/// <summary>Set by a synthesis result popup when it closes: a production playing then ends ("Finish").</summary>
		public bool RequestProductionFinish
		{
			get { return false; }
			set
			{
				if (!value || !isProductionPlaying)
				{
					return;
				}
				isProductionPlaying = false;
				if (NotifySynthesisProduction != null)
				{
					NotifySynthesisProduction("Finish");
				}
			}
		}

		private void StartProduction(bool production)
		{
			if (!production)
			{
				return;
			}
			isProductionPlaying = true;
			if (NotifySynthesisProduction != null)
			{
				NotifySynthesisProduction("Start");
			}
		}

		/// <summary>Drops a synthesis production still playing (leaving the scene).</summary>
		public void DeleteProduction()
		{
			isProductionPlaying = false;
		}

		private PossessionItemInfo synthesisEvolutionBaseItem;
		private PossessionItemInfo synthesisEvolutionMaterialItem;

		public PossessionItemInfo SynthesisEvolutionBaseItem
		{
			get { return synthesisEvolutionBaseItem; }
			set
			{
				synthesisEvolutionBaseItem = value;
				if (NotifyEvolutionBaseItemUpdate != null)
				{
					NotifyEvolutionBaseItemUpdate(value);
				}
			}
		}

		public PossessionItemInfo SynthesisEvolutionMaterialItem
		{
			get { return synthesisEvolutionMaterialItem; }
			set
			{
				synthesisEvolutionMaterialItem = value;
				if (NotifyEvolutionMaterialItemUpdate != null)
				{
					NotifyEvolutionMaterialItemUpdate(value);
				}
			}
		}

		/// <summary>Evolves the base item, spending the material item and the stacked materials the server takes.</summary>
		public void RequestEvolutionSynthesis(bool production)
		{
			PossessionItemInfo baseItem = synthesisEvolutionBaseItem;
			PossessionItemInfo materialItem = synthesisEvolutionMaterialItem;
			if (baseItem == null || materialItem == null)
			{
				return;
			}
			Send(Web.Interface.EvolutionAsync(baseItem.Info.Id, materialItem.Info.Id), response =>
			{
				Synthesis.EvolutionResultInfo result = new Synthesis.EvolutionResultInfo();
				result.before_item = CopyOf(baseItem);
				UserInfoModel.Get().Gold -= response.PaymentGold;
				UserInfoModel.Get().Refresh();
				if (response.StackedItemInfos != null)
				{
					StackItemModel.Get().UpdateStackedList(response.StackedItemInfos);
				}
				RemoveItems(new List<int> { materialItem.Info.Id });
				SynthesisEvolutionMaterialItem = null;
				result.after_item = UpdateOneItem(response.ItemInfo);
				StartProduction(production);
				if (NotifySynthesisEvolutionFinish != null)
				{
					NotifySynthesisEvolutionFinish(result);
				}
			});
		}

		private PossessionItemInfo synthesisPrefixBaseItem;
		private PossessionItemInfo synthesisPrefixMaterialItem;

		public PossessionItemInfo SynthesisPrefixBaseItem
		{
			get { return synthesisPrefixBaseItem; }
			set
			{
				synthesisPrefixBaseItem = value;
				if (notify_prefix_base_item_update != null)
				{
					notify_prefix_base_item_update(value);
				}
			}
		}

		public PossessionItemInfo SynthesisPrefixMaterialItem
		{
			get { return synthesisPrefixMaterialItem; }
			set
			{
				synthesisPrefixMaterialItem = value;
				if (notify_prefix_material_item_update != null)
				{
					notify_prefix_material_item_update(value);
				}
			}
		}

		/// <summary>Grants the material item's prefix in the slot to the base item, spending the material (and the support item, if any).</summary>
		public void RequestPrefixSynthesis(int slot, int? supportItemCode, bool production)
		{
			PossessionItemInfo baseItem = synthesisPrefixBaseItem;
			PossessionItemInfo materialItem = synthesisPrefixMaterialItem;
			if (baseItem == null || materialItem == null)
			{
				return;
			}
			Send(Web.Interface.GrantPrefixAsync(baseItem.Info.Id, materialItem.Info.Id, slot, supportItemCode), response =>
			{
				Synthesis.PrefixResultInfo result = new Synthesis.PrefixResultInfo();
				Synthesis.ResultSuccess success;
				result.success = Enum.TryParse(response.Goodness, true, out success) ? success : Synthesis.ResultSuccess.Normal;
				result.target_prefix = materialItem.GetSlotPrefixData(slot);
				UserInfoModel.Get().Gold -= response.PaymentGold;
				UserInfoModel.Get().Refresh();
				RemoveItems(new List<int> { materialItem.Info.Id });
				SynthesisPrefixMaterialItem = null;
				result.item = UpdateOneItem(response.ItemInfo);
				result.result_prefix_slot = result.success == Synthesis.ResultSuccess.Failure ? -1 : result.item.FindPrefixSlot(result.target_prefix.id);
				result.result_prefix_lv = result.result_prefix_slot < 0 ? 0 : result.item.Info.GetPrefixLevel(result.result_prefix_slot);
				StartProduction(production);
				if (notify_synthesis_prefix_finish != null)
				{
					notify_synthesis_prefix_finish(result);
				}
			});
		}

		/// <summary>Deletes the prefix in the slot of the item; NotifyRemovePrefix tells the views when notify is true.</summary>
		public void RequestRemovePrefix(int itemId, int slot, bool notify)
		{
			Send(Web.Interface.DeletePrefixAsync(itemId, slot), response =>
			{
				PossessionItemInfo item = UpdateOneItem(response.ItemInfo);
				if (notify && NotifyRemovePrefix != null)
				{
					NotifyRemovePrefix(item);
				}
			});
		}

		private PossessionItemInfo synthesisCrystalBaseItem;
		private int synthesisCrystalUseNumber;

		public PossessionItemInfo SynthesisCrystalBaseItem
		{
			get { return synthesisCrystalBaseItem; }
			set
			{
				synthesisCrystalBaseItem = value;
				if (notify_crystal_base_item_update != null)
				{
					notify_crystal_base_item_update(value);
				}
			}
		}

		/// <summary>The crystals to spend on the crystal base item.</summary>
		public int SynthesisCrystalUseNumber
		{
			get { return synthesisCrystalUseNumber; }
			set
			{
				synthesisCrystalUseNumber = value;
				if (notify_change_crystal_use_number != null)
				{
					notify_change_crystal_use_number(value);
				}
			}
		}

		/// <summary>The crystal synthesis's preview: each crystal raises the base item's level by one (the rest of the level's experience).</summary>
		public Synthesis.CrystalResultInfo CrystalSynthesisTest(int useNumber)
		{
			Synthesis.CrystalResultInfo result = new Synthesis.CrystalResultInfo();
			if (synthesisCrystalBaseItem == null)
			{
				result.after_item = result.before_item;
				return result;
			}
			result.before_item = CopyOf(synthesisCrystalBaseItem);
			result.after_item = CopyOf(synthesisCrystalBaseItem);
			for (int i = 0; i < useNumber && !result.after_item.IsMaxLv(); i++)
			{
				result.after_item.AddExp(result.after_item.GetNextExp() - result.after_item.GetDeltaExp());
			}
			return result;
		}

		/// <summary>Spends SynthesisCrystalUseNumber crystals on the crystal base item.</summary>
		public void RequestCrystalSynthesis(bool production)
		{
			PossessionItemInfo baseItem = synthesisCrystalBaseItem;
			if (baseItem == null || synthesisCrystalUseNumber <= 0)
			{
				return;
			}
			Send(Web.Interface.ExecuteCrystalAsync(baseItem.Info.Id, synthesisCrystalUseNumber), response =>
			{
				Synthesis.CrystalResultInfo result = new Synthesis.CrystalResultInfo();
				result.before_item = CopyOf(baseItem);
				result.after_item = UpdateOneItem(response.ItemInfo);
				SynthesisCrystalUseNumber = 0;
				StartProduction(production);
				if (notify_synthesis_crystal_finish != null)
				{
					notify_synthesis_crystal_finish(result);
				}
			});
		}

		#endregion
	}
}
