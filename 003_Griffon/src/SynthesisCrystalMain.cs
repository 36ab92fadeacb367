/*
 * Drives the crystal synthesis panel: a sortable list of owned items other than weapons from which
 * the base item is picked, plus controls for how many crystals to spend. The chosen base item and
 * the crystal count both live on ItemInventoryModel, as SynthesisCrystalBaseItem and
 * SynthesisCrystalUseNumber. The list callbacks, the step and max buttons, the text input and the
 * decision button all read and write that shared state. Inventory and user notifications refresh
 * the list entries, the slot animation, the count labels and the lock on the decision button. Sort
 * choices are loaded from the game config on Awake and written back on destroy.
 */
using UnityEngine;
using System.Collections;
using Griffon;
using System;
using System.Linq;
using System.Collections.Generic;
using Griffon.Models;
using Solleren.Griffon.Network;
using Synthesis;

public class SynthesisCrystalMain : DetailItemList
{
    public SynthesisCrystalBaseItem m_baseItem;

    /// <summary>
    /// Amount added or removed by one press of the increase or reduce button.
    /// </summary>
    public int m_addCrystalNum = 100;

    public Animation m_moveSlotAnimation;
    public string m_moveSlotAnimClipName;

    public UILabel m_numberOfCrystalsLabel;
    public UILabel m_numberOfRestCrystalsLabel;
    public GameButton m_btnDicision;
    public GameButton m_btnMaxIncrease;
    public GameButton m_btnIncrease;
    public GameButton m_btnReduce;
    public UIInput m_input;

    /// <summary>
    /// Direction the slot animation last played to: true after it has played forward for an empty
    /// base slot. The animation runs only when the requested state differs.
    /// </summary>
    private bool m_isSlotBeenMoved = false;

    protected override void Awake()
    {
        base.Awake();

        Config.GameConfig gameConfig = Config.GetGameConfig();

        // The stored config ints are cast back to sort types; OnDestroy saves them the same way.
        sort1Type = (Griffon.ItemSortType)gameConfig.synthesisCrystalSortType1;
        sort2Type = (Griffon.ItemSortType)gameConfig.synthesisCrystalSortType2;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Config.GameConfig gameConfig = Config.GetGameConfig();

		gameConfig.synthesisCrystalSortType1 = (int)sort1Type;
		gameConfig.synthesisCrystalSortType2 = (int)sort2Type;

        // Flags the config to be written with the new sort choices.
        gameConfig.WriteRequest = true;
    }

    public override void Open()
    {
        base.Open();

        if (m_baseItem != null)
        {
            m_baseItem.OnOpen();
        }

        // Opening refreshes the slot animation and the decision lock, then passes zero to resync
        // the count labels and buttons with current holdings.
        UpdateCrystalBaseItem();
        Update_DisitionButton();
        UpdateCrystalNum(0);
    }

    protected override void Opened()
    {
        base.Opened();

        new EventTrigger().Event_Synthesis_Enter_Crystal();
    }

    public override void Close()
    {
        base.Close();

        new EventTrigger().Event_Synthesis_Exit_Crystal();
    }

    protected override void Closed()
    {
        base.Closed();
    }

    void OnEnable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();

        inventory.notify_item_update += notify_item_update;
        inventory.notify_crystal_base_item_update += notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish += notify_synthesis_crystal_finish;
        inventory.NotifyRemovePrefix += NotifyRemovePrefix;

        UserInfoModel user = UserInfoModel.Get();
        user.OnChange += OnChangeUserInfoModel;
    }

    protected override void OnDisable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();

        inventory.notify_item_update -= notify_item_update;
        inventory.notify_crystal_base_item_update -= notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish -= notify_synthesis_crystal_finish;
        inventory.NotifyRemovePrefix -= NotifyRemovePrefix;

        UserInfoModel user = UserInfoModel.Get();
        user.OnChange -= OnChangeUserInfoModel;

        base.OnDisable();
    }

    private void notify_item_update(string result)
    {
        UpdateItemListStatus();
    }

    private void notify_crystal_base_item_update(PossessionItemInfo item)
    {
        UpdateItemListStatus();
        UpdateCrystalBaseItem();
        Update_DisitionButton();
    }

    private void notify_synthesis_crystal_finish(Synthesis.CrystalResultInfo result)
    {
        // A finished synthesis refreshes only the upgraded item's list entry.
        UpdateItemOne(result.after_item);
        Update_DisitionButton();
    }

    private void NotifyRemovePrefix(PossessionItemInfo item)
    {
        UpdateItemOne(item);
    }

    private void OnChangeUserInfoModel(UserInfoModel model)
    {
        // A change in user info can change crystal holdings, so the use count is clamped again.
        UpdateCrystalNum();
    }

    private void OnDrop(GameObject go)
    {
        if (ItemInventoryModel.DragDropItem != null)
        {
            ItemInventoryModel.DragDropItem = null;
        }
    }

    // ソート用クエリ
    protected override IEnumerable<PossessionItemInfo> GetSortQuery()
    {
        List<PossessionItemInfo> items = GetItemList();

        IEnumerable<PossessionItemInfo> query = from item in items
                                                select item;

        // 武器は表示しない。
        query = query.Where(s => !s.ItemData.equip_category.HasValue || s.ItemData.equip_category != EQUIPPED_CATEGORY.WEAPON);

        // ソート1でソート
        query = UIItemSortMenu.GetSortQuery(sort1Type, query, true);

        // ソート2でソート
        query = UIItemSortMenu.GetSortQuery(sort2Type, query);

        // キャラとのエクイップ状態でソート
        CharacterInfo select_chara = UserInfoModel.Get().GetSelectedCharacter();
        // Without a selected character, no equipment filtering or ordering is applied.
        if (select_chara != null)
        {
            // 他キャラエクイップ済は選択できない。
            query = query.Where(s => s.SortEquippedToOtherCharacterPoint(select_chara) != 1);

            // 自身エクイップ済が上
            query = query.OrderByDescending(s => s.SortEquippedToSelfCharacterPoint(select_chara));
        }

        return query;

    }

    protected override DetailItemListItem MakeListItem(GameObject parent, int index)
    {
        DetailItemListItem item = base.MakeListItem(parent, index);

        if (item == null)
        {
            return null;
        }

        // Deciding on a list entry toggles the item's protection flag rather than selecting it.
        item.OnItemDecision += (PossessionItemInfo item_info) =>
        {
            item_info.IsProtection = !item_info.IsProtection;
        };

        // The filter is true for the current base item and for items equipped to another
        // character.
        item.IsEnableItemSelectFilter += (PossessionItemInfo item_info) =>
        {
            PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisCrystalBaseItem;
            if (base_item != null && base_item == item_info)
            {
                return true;
            }
            return item_info.IsEquippedToOtherCharacter();
        };

        item.IsEnableItemSelectFrame += (PossessionItemInfo item_info) =>
        {
            return ItemInventoryModel.Get().SynthesisCrystalBaseItem == item_info;
        };

        item.IsEnableItemSelectIconBase += (PossessionItemInfo item_info) =>
        {
            return ItemInventoryModel.Get().SynthesisCrystalBaseItem == item_info;
        };


        // Dragging is allowed only for items that IsCanSelectItem accepts.
        item.IsEnableDragAction += (PossessionItemInfo item_info) =>
        {
            if (item_info == null)
            {
                return false;
            }
            if (!IsCanSelectItem(item_info))
	        {
                return false;
	        }
	        return true;
        };


        item.OnItemClick += (PossessionItemInfo item_info) =>
        {
            if (item_info == null)
            {
                return;
            }
            if (!IsCanSelectItem(item_info))
            {
                // Clicking the current base item again deselects it; other unselectable items are
                // ignored.
                if (ItemInventoryModel.Get().SynthesisCrystalBaseItem == item_info)
                {
                    ItemInventoryModel.Get().SynthesisCrystalBaseItem = null;
                }
                return;
            }
            // The cursor position is updated before the selection changes; the base slot reads it
            // for its icon tween when the shown item changes.
            CursorItem.UpdateCursorPosition();
            ItemInventoryModel.Get().SynthesisCrystalBaseItem = item_info;
        };
        
        return item;
    }

    /// <summary>
    /// An item cannot be chosen if it is selected as a material, is already the base item, or is
    /// equipped to another character.
    /// </summary>
    private bool IsCanSelectItem(PossessionItemInfo item)
    {
        if (item.isMaterialSelect)
        {
            return false;
        }
        if (item == ItemInventoryModel.Get().SynthesisCrystalBaseItem)
        {
            return false;
        }
        if (item.IsEquippedToOtherCharacter())
        {
            return false;
        }
        return true;
    }

    public void ItemAction_OnDesition(PossessionItemInfo item)
    {
        item.IsProtection = !item.IsProtection;
    }

    protected bool ItemFunc_IsSelectedItem(PossessionItemInfo item)
    {
        // The item shows as selected if it is chosen as a material or is the model's
        // SynthesisBaseItem.
        bool result = item.isMaterialSelect;

        // 素材として見たときに、選択中のアイテムはグレー表示にしてください～
        if (ItemInventoryModel.Get().SynthesisBaseItem == item)
        {
            result = true;
        }
        return result;
    }

    protected bool ItemFunc_IsDragAction(PossessionItemInfo item)
    {
        if (item.isMaterialSelect)
        {
            return false;
        }

        // 素材として見たときに、選択中のアイテムはドラッグできなくする
        if (item != null && item == ItemInventoryModel.Get().SynthesisBaseItem)
        {
            return false;
        }

        return true;
    }

    private void Update_DisitionButton()
    {
        if (m_btnDicision != null)
        {
            m_btnDicision.SetButtonLock(!IsCanSynthesis());
        }
    }
    /// <summary>
    /// Synthesis needs a base item and a crystal use number other than zero.
    /// </summary>
    private bool IsCanSynthesis()
    {
        PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisCrystalBaseItem;
        if (base_item == null)
        {
            return false;
        }

        int num = ItemInventoryModel.Get().SynthesisCrystalUseNumber;
        if (num == 0)
        {
            return false;
        }
        return true;
    }

    private void Btn_DisitionMaterial(GameObject gameObject)
    {
        if (!IsCanSynthesis())
        {
            return;
        }
        ItemInventoryModel.Get().RequestCrystalSynthesis(true);
    }

    private void Btn_Reduce(GameObject gameObject)
    {
        UpdateCrystalNum(-m_addCrystalNum);
    }

    private void Btn_Increase(GameObject gameObject)
    {
        UpdateCrystalNum(m_addCrystalNum);
    }

    private void Btn_MaxIncrease(GameObject gameObject)
    {
        // Adding the full holdings makes the clamp below land exactly on the amount owned.
        UpdateCrystalNum(UserInfoModel.Get().Crystal);
    }

    private void UpdateCrystalNum(int add_num)
    {
        UpdateCrystalNum(add_num, false);
    }

    /// <summary>
    /// With as_it_is true or use below holdings, the step is added and clamped to 0..holdings: for
    /// 350 held and 100 in use, +100 gives 200 and +300 gives 350. When use equals holdings and the
    /// step is negative, use drops to the next lower multiple of the step. For 350 held, rem is 50,
    /// so use becomes 300; for 300 held, rem is 0, so use becomes 200. A positive step at full use
    /// changes nothing.
    /// </summary>
    private void UpdateCrystalNum(int add_num, bool as_it_is)
    {
        int num = UserInfoModel.Get().Crystal;
        int use = ItemInventoryModel.Get().SynthesisCrystalUseNumber;

        // 所持数と使用数に変化があるか、as_it_isがtrueのとき、追加する
        if (as_it_is || num != use)
        {
            use = Mathf.Clamp(use + add_num, 0, num);
        }

        // 99%にしようとしたとき、100%になってしまうと納得いかぬのでは。
        else if (add_num < 0)
        {
            int rem = num % -add_num;
            use = Mathf.Max(0, num - (rem == 0 ? -add_num : rem));
        }

        int rest = num - use;

        // With zero crystals held, all three buttons lock, since use is 0 and equals holdings.
        m_btnReduce.SetButtonLock(use == 0);
        m_btnIncrease.SetButtonLock(use == num);
        m_btnMaxIncrease.SetButtonLock(use == num);

        m_numberOfCrystalsLabel.text = num.ToString();
        m_numberOfRestCrystalsLabel.text = rest.ToString();

        m_input.text = use.ToString();

        // The model is written only when the value actually changed.
        if (ItemInventoryModel.Get().SynthesisCrystalUseNumber != use)
        {
            ItemInventoryModel.Get().SynthesisCrystalUseNumber = use;
        }

        Update_DisitionButton();
    }

    private void UpdateCrystalNum()
    {
        UpdateCrystalNum(0);
    }

    public void OnSubmit()
    {
        // The typed number becomes a difference from the current use, and as_it_is forces the
        // clamp. For example, typing 500 with 350 held gives 350.
        int add_num = Read_InputNumber() - ItemInventoryModel.Get().SynthesisCrystalUseNumber;

        UpdateCrystalNum(add_num, true);
    }

    private int Read_InputNumber()
    {
        try
        {
            // Empty, non-numeric or overflowing text parses as 0, which sets the use count to
            // zero.
            return int.Parse(m_input.text);
        }
        catch
        {
            return 0;
        }
    }

    // 素材選択と、素材選択後の画面を制御
    private void UpdateCrystalBaseItem()
    {
        PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisCrystalBaseItem;

        // The slot animation plays forward while no base item is chosen and in reverse once one
        // is.
        RequestSlotMove(base_item == null);
    }
#region ソートコントロール
	// ソート1メニュー
	private void OnBtnSort1(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
		{
			window.OpenSort1_Synthesis((obj) =>
			{
                sort1Type = obj;
				// A new sort choice rebuilds the list with the updated order.
				RequestUpdate();		// リストを更新
			});
		}, Window.WindowIndex.ItemSortMenu);
	}

    // ソート2メニュー
	private void OnBtnSort2(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
        {
	        window.OpenSort2_SynthesisCrystal((obj) =>
	        {
                sort2Type = obj;
		        RequestUpdate();		// リストを更新
	        });
        }, Window.WindowIndex.ItemSortMenu);
    }
#endregion
    private void RequestSlotMove(bool req_move)
    {
        if ( m_isSlotBeenMoved != req_move )
        {
            // Nothing is enabled or disabled when the animation ends; only its direction changes.
            ActiveAnimation.Play(m_moveSlotAnimation
                               , m_moveSlotAnimClipName
                               , req_move ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse
                               , AnimationOrTween.EnableCondition.DoNothing
                               , AnimationOrTween.DisableCondition.DoNotDisable);

            m_isSlotBeenMoved = req_move;
        }
        
    }
}
