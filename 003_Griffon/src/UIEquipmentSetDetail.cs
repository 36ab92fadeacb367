/*
 * Detail window for one equipment set. OpenWindow is the working entry point: it opens the window,
 * closes the support window, hides the filters, resets the overlay to None, and fills fixed slot
 * widgets from the set model. Costume icons come from the selected character and item inventory,
 * not from the set. Awake gathers all slot widgets into one list so the overlay mode, cycled by a
 * button, reaches every slot. Other buttons open the support window, the toggle-show window, the
 * name editor or a help web view.
 */
using System.Collections.Generic;
using UnityEngine;

using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;

public class UIEquipmentSetDetail : WindowBase
{
    /// <summary>
    /// SetEquipItemIcon indexes these arrays directly. The hand, head, body and leg arrays, Line1
    /// and Line3 need at least four entries each, and Line2 and Line4 need at least three.
    /// </summary>
    [SerializeField] private EquipmentItemDummy[] equipmentItemsRightHand;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsLeftHand;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsHead;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsBody;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsLeg;

    [SerializeField] private EquipmentItemDummy[] equipmentItemsLine1;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsLine2;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsLine3;
    [SerializeField] private EquipmentItemDummy[] equipmentItemsLine4;

    [SerializeField] private GameObject filterItemList;

    /// <summary>
    /// costumeItems and costumeArrows are paired by index, so costumeArrows must be at least as
    /// long as costumeItems.
    /// </summary>
    [SerializeField] private UIItemIconRoot[] costumeItems;
    [SerializeField] private UISprite[] costumeArrows;

    [SerializeField] private WindowBase supportWindow;
    [SerializeField] private GameObject filterSupportItemList;
    [SerializeField] private GameObject setNameEditObj;

    private EquipmentItemUnit.OverlayMode overlayMode = EquipmentItemUnit.OverlayMode.None;

    Griffon.Models.EquipmentSetModelInfo SetModelInfo { get; set; }
    /// <summary>
    /// Filled once in Awake with every slot widget from all nine arrays, in declaration order. It
    /// exists only so SetOverlayMode can walk all slots in one loop.
    /// </summary>
    private List<EquipmentItemDummy> equipmentItems = new List<EquipmentItemDummy>();

    private void Awake()
    {
        equipmentItems.AddRange(equipmentItemsRightHand);
        equipmentItems.AddRange(equipmentItemsLeftHand);
        equipmentItems.AddRange(equipmentItemsHead);
        equipmentItems.AddRange(equipmentItemsBody);
        equipmentItems.AddRange(equipmentItemsLeg);

        equipmentItems.AddRange(equipmentItemsLine1);
        equipmentItems.AddRange(equipmentItemsLine2);
        equipmentItems.AddRange(equipmentItemsLine3);
        equipmentItems.AddRange(equipmentItemsLine4);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Does not call base.Open, so the generic open path only logs an error and leaves the window
    /// closed. Callers must use OpenWindow.
    /// </summary>
    public override void Open()
    {
        Logger.Error("UIEquipmentSetDetail : call at default open");
    }

    /// <summary>
    /// set_item controls whether the set-name editing object is shown. The overlay is reset to None
    /// on every open, so a mode left from the last visit does not carry over.
    /// </summary>
    public void OpenWindow(Griffon.Models.EquipmentSetModelInfo info, bool set_item)
    {
        base.Open();

        WindowBase.CloseWnd(supportWindow);

        filterItemList.SetActive(false);
        filterSupportItemList.SetActive(false);
        
        setNameEditObj.SetActive(set_item);

        overlayMode = EquipmentItemUnit.OverlayMode.None;
        SetOverlayMode(overlayMode);

        Setup(info);
    }

    void Setup(Griffon.Models.EquipmentSetModelInfo info)
    {
        // Kept so OnChangeNameButton can pass the same set to the name editor.
        SetModelInfo = info;

        SetEquipItemIcon(info);
    }

    public override void Close()
    {
        WindowBase.CloseWnd(supportWindow);

        base.Close();
    }

    /// <summary>
    /// Each widget is bound to a fixed equipment position and the matching field of the set. Moving
    /// a widget between arrays or indices changes which slot it shows.
    /// </summary>
    private void SetEquipItemIcon(Griffon.Models.EquipmentSetModelInfo info)
    {
        // RightHand
        equipmentItemsRightHand[0].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT, info.EquipWeaponRight);
        equipmentItemsRightHand[1].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_1, info.EquipWeaponRight1);
        equipmentItemsRightHand[2].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_2, info.EquipWeaponRight2);
        equipmentItemsRightHand[3].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_3, info.EquipWeaponRight3);

        // LeftHand
        equipmentItemsLeftHand[0].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT, info.EquipWeaponLeft);
        equipmentItemsLeftHand[1].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_1, info.EquipWeaponLeft1);
        equipmentItemsLeftHand[2].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_2, info.EquipWeaponLeft2);
        equipmentItemsLeftHand[3].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_3, info.EquipWeaponLeft3);

        // Head 
        equipmentItemsHead[0].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD, info.EquipHead);
        equipmentItemsHead[1].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_1, info.EquipHead1);
        equipmentItemsHead[2].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_2, info.EquipHead2);
        equipmentItemsHead[3].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_3, info.EquipHead3);

        // Body
        equipmentItemsBody[0].ItemUnit.SetItem(EQUIPPED_POSITION.BODY, info.EquipBody);
        equipmentItemsBody[1].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_1, info.EquipBody1);
        equipmentItemsBody[2].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_2, info.EquipBody2);
        equipmentItemsBody[3].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_3, info.EquipBody3);

        // Leg
        equipmentItemsLeg[0].ItemUnit.SetItem(EQUIPPED_POSITION.LEG, info.EquipLeg);
        equipmentItemsLeg[1].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_1, info.EquipLeg1);
        equipmentItemsLeg[2].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_2, info.EquipLeg2);
        equipmentItemsLeg[3].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_3, info.EquipLeg3);

        // Accessory Left1
        equipmentItemsLine1[0].ItemUnit.SetItem(EQUIPPED_POSITION.ACCESSORY_1, info.EquipAccessory1);

        // Support Left1-6
        equipmentItemsLine1[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_1, info.EquipSupport1);
        equipmentItemsLine1[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_2, info.EquipSupport2);
        equipmentItemsLine1[3].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_3, info.EquipSupport3);
        equipmentItemsLine2[0].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_4, info.EquipSupport4);
        equipmentItemsLine2[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_5, info.EquipSupport5);
        equipmentItemsLine2[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_6, info.EquipSupport6);

        // Accessory Right2
        equipmentItemsLine3[0].ItemUnit.SetItem(EQUIPPED_POSITION.ACCESSORY_2, info.EquipAccessory2);

        // Support Right1-6
        equipmentItemsLine3[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_7, info.EquipSupport7);
        equipmentItemsLine3[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_8, info.EquipSupport8);
        equipmentItemsLine3[3].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_9, info.EquipSupport9);
        equipmentItemsLine4[0].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_10, info.EquipSupport10);
        equipmentItemsLine4[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_11, info.EquipSupport11);
        equipmentItemsLine4[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_12, info.EquipSupport12);

        // Runs after the set slots, but its data is the currently selected character's costume,
        // independent of info.
        SetCostumeItemIcon();
    }

    private void SetCostumeItemIcon()
    {
        var character = UserInfoModel.Get().GetSelectedCharacter();
        var items = ItemInventoryModel.Get().EquipItemList;

        for (int i = 0; i < costumeItems.Length; i++)
        {
            // Costume widget i maps to the EQUIPPED_POSITION whose numeric value is i + 1. For
            // example, widget 0 maps to value 1 and widget 2 maps to value 3.
            var pos = (EQUIPPED_POSITION)(i + 1);
            int itemId = character.GetCostumeItem(pos);

            // When no inventory item matches the id, the widget keeps whatever item it last had
            // but is deactivated, and its arrow is hidden.
            var itemInfo = items.Find(obj => obj.Info.Id == itemId);

            if (itemInfo != null)
            {
                costumeItems[i].SetItem(itemInfo);
            }

            costumeItems[i].SetIconActivate(itemInfo != null);
            costumeArrows[i].gameObject.SetActive(itemInfo != null);
        }
    }

    void OnClickToggleShow()
    {
        // The callback only acts when the window is not already open. Handlers are removed before
        // being added, so reopening it never attaches the same handler twice. The filter overlays
        // stay visible until OnCloseToggleShow hides them.
        WindowManager.PerformedToCreateAndWindow<EquipmentToggleShow>(
            (window) =>
            {
                if (!window.IsOpen())
                {
                    filterItemList.SetActive(true);
                    filterSupportItemList.SetActive(true);

                    window.ActionOnClosed -= OnCloseToggleShow;
                    window.ActionOnClosed += OnCloseToggleShow;
                    window.OnChangeFlags -= OnChangeShowEquipmentFlags;
                    window.OnChangeFlags += OnChangeShowEquipmentFlags;
                    window.IsLockFlags -= IsLockShowEquipmentFlags;
                    window.IsLockFlags += IsLockShowEquipmentFlags;
                    window.SetEnableSendServer(true);
                    window.Open();
                }
                
            },
            Window.WindowIndex.EquipmentToggleShow);
    }

    /// <summary>
    /// Undoes the filters shown in OnClickToggleShow when the toggle-show window reports it has
    /// closed.
    /// </summary>
    void OnCloseToggleShow(WindowBase window)
    {
        filterItemList.SetActive(false);
        filterSupportItemList.SetActive(false);
    }

    void OnChangeShowEquipmentFlags(uint flags)
    {
    }

    /// <summary>
    /// Answers the toggle-show window's lock query with true in every case.
    /// </summary>
    bool IsLockShowEquipmentFlags()
    {
        return true;
    }

    private void OnSwitchingButton()
    {
        // Steps to the next mode, and any value reaching 4 wraps back to None. Four presses from
        // None therefore return to None.
        overlayMode = (EquipmentItemUnit.OverlayMode)((int)overlayMode + 1);
        if ((int)overlayMode >= 4)
        {
            overlayMode = EquipmentItemUnit.OverlayMode.None;
        }

        SetOverlayMode(overlayMode);
    }

    /// <summary>
    /// Applies the same mode to every widget gathered in Awake, including support slots.
    /// </summary>
    private void SetOverlayMode(EquipmentItemUnit.OverlayMode mode)
    {
        foreach (var item in equipmentItems)
        {
            item.ItemUnit.SetOverlayMode(mode);
        }
    }

    /// <summary>
    /// ヘルプボタン.
    /// </summary>
    private void OnEquipmentSetHelpButton()
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.GuildQuest));
    }

    private void OnChangeNameButton()
    {
        // The name editor is opened first and then given the set stored by Setup.
        WindowManager.PerformedToCreateAndWindow<UIEquipmentSetNameEdit>(
            (window) =>
            {
                WindowBase.OpenWnd(window);
                window.Setup(SetModelInfo);
            },
            Window.WindowIndex.EquipmentSetNameEdit);
    }

    void OnClickOpenAccessory()
    {
        // The support window is also closed by OpenWindow and Close, so it never outlives this
        // window.
        WindowBase.OpenWnd(supportWindow);
    }

    void OnClickCloseAccessory()
    {
        WindowBase.CloseWnd(supportWindow);
    }
}
