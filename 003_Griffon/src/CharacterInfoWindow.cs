/*
 * Drives the character equipment screen: it shows every equipped slot, per-group cost totals,
 * costume icons, support-slot unlock levels, stats and a 3D preview of the selected character.
 * Awake flattens the slot arrays into one list that Start uses to hook taps, and both unsubscribe
 * paths mirror the inventory events Start subscribes. OpenWindow resets sub-windows and filters,
 * optionally refreshes character data, then Setup fills icons, costs, stats and starts a delayed
 * model build. Inventory notifications repeat parts of that refresh, and the preview is rebuilt
 * only through DelayCreateCharacterModel or a flag change, with isModelLoadingNow keeping builds
 * from overlapping. Child windows (detail list, toggle, recommend, costume, multi-equip) are
 * opened with their handlers re-subscribed, and closed together through CloseAllWindow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Griffon.Models;

using Solleren.Griffon.Network;
using GriffonData;

using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class CharacterInfoWindow : WindowBase
{
    private const int MaxEquipmentIconNum = 5;
    private const int MaxPartsIconNum = 3;

    [SerializeField]
    private StatusDetail m_statusDetail;
    [SerializeField]
    private Animation itemListAnim;

    /// <summary>
    /// Slot 0 of each of the five body-part groups is the main slot whose label shows the group's
    /// cost total, and SetEquipItemIcon needs at least four entries in each of these groups.
    /// </summary>
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsRightHand;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLeftHand;

    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsHead;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsBody;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLeg;

    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLine1;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLine2;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLine3;
    [SerializeField]
    private EquipmentItemDummy[] equipmentItemsLine4;

    /// <summary>
    /// Shown only while the visibility toggle window is open, and hidden again by OnCloseToggleShow
    /// and OpenWindow.
    /// </summary>
    [SerializeField]
    private GameObject filterItemList;
    [SerializeField]
    private GameObject subEquipmentFilter;

    /// <summary>
    /// Costume icon i pairs with costumeArrows[i], so the arrow array needs at least as many
    /// entries as this one.
    /// </summary>
    [SerializeField]
    private UIItemIconRoot[] costumeItems;
    [SerializeField]
    private UISprite[] costumeArrows;

    [SerializeField]
    private Animation supportItemListAnim;
    /// <summary>
    /// Holds the accessory and support slots; the back button closes it before it closes this
    /// window.
    /// </summary>
    [SerializeField]
    private WindowBase supportWindow;
    [SerializeField]
    private GameObject filterSupportItemList;
    [SerializeField]
    private UILabel[] supportUnlockLabel;

    [SerializeField]
    private GameObject m_viewModelParent;
    /// <summary>
    /// The preview instance currently shown, replaced on every build and destroyed by Close.
    /// </summary>
    private GameObject m_viewModel;
    /// <summary>
    /// Reused for every build, so each build overwrites the character data copied into it.
    /// </summary>
    private PreviewModelData m_viewData = new PreviewModelData();
    /// <summary>
    /// True from the start of a model build until the loaded model is handed back, or at once when
    /// the window is closed; it serializes builds and locks the toggle window's flags.
    /// </summary>
    private bool isModelLoadingNow;

    [SerializeField]
    private Camera m_snapshotCamera;

    [SerializeField]
    private EquipmentMultiConfirm multiEquipmentWnd;

    /// <summary>
    /// Clip and direction last played on the list animation, so a repeated tap that would replay
    /// the same motion does nothing.
    /// </summary>
    private string lastPlayedAnimClipName;
    private AnimationOrTween.Direction lastPlayedAnimDirection;
    /// <summary>
    /// Position whose equipment list is open, or null when none is, which lets OnClickedItem block
    /// taps on other groups.
    /// </summary>
    private EQUIPPED_POSITION? activeEquippedPosition = null;
    private EquipmentItemUnit.OverlayMode overlayMode = EquipmentItemUnit.OverlayMode.None;

    /// <summary>
    /// Every slot from the nine arrays in Awake's order, so overlay changes and tap hooks reach
    /// each slot once.
    /// </summary>
    private List<EquipmentItemDummy> equipmentItems = new List<EquipmentItemDummy>();

    /// <summary>
    /// Steps the builder's enumerator once per frame and yields null each time, so any value the
    /// builder yields is discarded rather than waited on; the callback parents the model under
    /// viewParentObject with that object's layer before passing it to OnLoadEnd.
    /// </summary>
    static public IEnumerator setupViewModel(GameObject viewParentObject, uint objectID, PreviewModelData viewData, System.Action<GameObject> OnLoadEnd)
    {
        var characterGenerator = new PreviewPlayerCharacter(viewData);
        var waitLoading = characterGenerator.MakePlayerCharacter(objectID, (viewModel, motionCtrl) =>
        {
            Griffon.Utility.LinkObjectAndLayer(viewParentObject, viewModel);
            OnLoadEnd(viewModel);
        });
        while (waitLoading.MoveNext()) {
            yield return null;
        }
    }

    void Awake()
    {
        // Start and SetOverlayMode read this list, so the arrays must be merged here, before
        // either runs.
        equipmentItems.AddRange(equipmentItemsRightHand);
        equipmentItems.AddRange(equipmentItemsLeftHand);
        equipmentItems.AddRange(equipmentItemsHead);
        equipmentItems.AddRange(equipmentItemsBody);
        equipmentItems.AddRange(equipmentItemsLeg);
        equipmentItems.AddRange(equipmentItemsLine1);
        equipmentItems.AddRange(equipmentItemsLine2);
        equipmentItems.AddRange(equipmentItemsLine3);
        equipmentItems.AddRange(equipmentItemsLine4);
        if (multiEquipmentWnd != null) {
            multiEquipmentWnd.SetHide();
        }
    }

    void Start()
    {
        var model = ItemInventoryModel.Get();
        if (model != null) {
            // Equip and costume notifications share handlers, so either kind of change refreshes
            // the same way.
            model.NotifyEquippedItem += OnNotifyEquippedItem;
            model.NotifyRemovedItem += OnNotifyRemovedItem;
            model.NotifyEquippedCostumeItem += OnNotifyEquippedItem;
            model.NotifyRemovedCostumeItem += OnNotifyRemovedItem;
            model.NotifyEquippedRecommendedItems += OnNotifyEquippedRecommendedItems;
            model.NotifyMultiEquippedItems += OnNotifyMultiEquippedItems;
            model.NotifyMultiEquipCancel += OnNotifyMultiEquipCancel;
        }

        // Each slot's tap reports its position and item to OnClickedItem.
        foreach (var item in equipmentItems) {
            item.ItemUnit.OnClickItem += OnClickedItem;
        }
    }

    private IEnumerator GetEquipItemList()
    {
        var model = ItemInventoryModel.Get();
        while (model.EquipItemList.Count == 0) {
            yield return null;
        }
        SetEquipItemIcon();
        UpdateAllCost();
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        // Removes exactly the handlers added in Start so the inventory model no longer calls into
        // a destroyed window.
        var model = ItemInventoryModel.Get();
        if (model != null) {
            model.NotifyEquippedItem -= OnNotifyEquippedItem;
            model.NotifyRemovedItem -= OnNotifyRemovedItem;
            model.NotifyEquippedCostumeItem -= OnNotifyEquippedItem;
            model.NotifyRemovedCostumeItem -= OnNotifyRemovedItem;
            model.NotifyEquippedRecommendedItems -= OnNotifyEquippedRecommendedItems;
            model.NotifyMultiEquippedItems -= OnNotifyMultiEquippedItems;
            model.NotifyMultiEquipCancel -= OnNotifyMultiEquipCancel;
        }
    }

    /// <summary>
    /// Opening goes through OpenWindow instead, which calls base.Open and then resets and refreshes
    /// the screen; a plain Open call does nothing.
    /// </summary>
    public override void Open()
    {
        //base.Open()はしない
    }
    public void OpenWindow(bool isNeedGetCharacterInfo)
    {
        base.Open();

        if (multiEquipmentWnd != null) {
            multiEquipmentWnd.SetHide();
        }
        // Plays the left-hand list clip in reverse and clears activeEquippedPosition; if that
        // reverse clip was the last one played, the anti-repeat check skips the animation but the
        // position is still cleared.
        OnCloseEquipmentList(EQUIPPED_POSITION.WEAPON_LEFT);
        WindowBase.CloseWnd(this.supportWindow);

        filterItemList.SetActive(false);
        filterSupportItemList.SetActive(false);
        // The sub-equipment filter is shown only while EventScriptTutorial.IsChangedJobs() returns
        // false.
        subEquipmentFilter.SetActive(EventScriptTutorial.IsChangedJobs() == false);
        overlayMode = EquipmentItemUnit.OverlayMode.None;
        SetOverlayMode(overlayMode);

        // The character is captured now, so a delayed Setup still uses the one selected when the
        // window opened even if the request callback comes later.
        var SelectedChara = UserInfoModel.Get().GetSelectedCharacter();
        if (isNeedGetCharacterInfo) {
            // With a refresh requested, Setup runs only in the callback, after the character data
            // has been re-fetched.
            UserInfoModel.Get().RequestCharacterInfo(SelectedChara.Id, delegate () {
                Setup(SelectedChara);
            });
        } else {
            Setup(SelectedChara);
        }
    }

    /// <summary>
    /// Icons are filled before costs because UpdateAllCost reads the item each slot now holds.
    /// </summary>
    private void Setup(CharacterInfo chara)
    {
        SetEquipItemIcon();
        UpdateAllCost();

        // The model is built about half a second later by the coroutine, not in this frame.
        StartCoroutine(DelayCreateCharacterModel());

        m_statusDetail.SetParameters(chara);
        SetSupportUnlockText(chara);
    }

    protected override void Opened()
    {
        base.Opened();
        EventTriggerExtensions.Event_Equip_Enter_CharacterInfo(new EventTrigger());
    }

    public override void Close()
    {
        base.Close();
        // The preview is destroyed on close; the next Setup builds a new one.
        Destroy(m_viewModel);
        WindowBase.CloseWnd(multiEquipmentWnd);
        WindowManager.Close(Window.WindowIndex.EquipmentDetailList);
        WindowManager.Close(Window.WindowIndex.EquipmentComparing);

        EventTriggerExtensions.Event_Equip_Exit_CharacterInfo(new EventTrigger());
    }

    /// <summary>
    /// Always reads the currently selected character, so it reflects the data as of the call, and
    /// fills every slot with a fixed position, setting empty slots too so stale icons are replaced.
    /// </summary>
    private void SetEquipItemIcon()
    {
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        equipmentItemsRightHand[0].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT, info.EquipWeaponRight);
        equipmentItemsRightHand[1].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_1, info.EquipWeaponRight1);
        equipmentItemsRightHand[2].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_2, info.EquipWeaponRight2);
        equipmentItemsRightHand[3].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_RIGHT_3, info.EquipWeaponRight3);

        equipmentItemsLeftHand[0].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT, info.EquipWeaponLeft);
        equipmentItemsLeftHand[1].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_1, info.EquipWeaponLeft1);
        equipmentItemsLeftHand[2].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_2, info.EquipWeaponLeft2);
        equipmentItemsLeftHand[3].ItemUnit.SetItem(EQUIPPED_POSITION.WEAPON_LEFT_3, info.EquipWeaponLeft3);

        equipmentItemsHead[0].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD, info.EquipHead);
        equipmentItemsHead[1].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_1, info.EquipHead1);
        equipmentItemsHead[2].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_2, info.EquipHead2);
        equipmentItemsHead[3].ItemUnit.SetItem(EQUIPPED_POSITION.HEAD_3, info.EquipHead3);

        equipmentItemsBody[0].ItemUnit.SetItem(EQUIPPED_POSITION.BODY, info.EquipBody);
        equipmentItemsBody[1].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_1, info.EquipBody1);
        equipmentItemsBody[2].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_2, info.EquipBody2);
        equipmentItemsBody[3].ItemUnit.SetItem(EQUIPPED_POSITION.BODY_3, info.EquipBody3);

        equipmentItemsLeg[0].ItemUnit.SetItem(EQUIPPED_POSITION.LEG, info.EquipLeg);
        equipmentItemsLeg[1].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_1, info.EquipLeg1);
        equipmentItemsLeg[2].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_2, info.EquipLeg2);
        equipmentItemsLeg[3].ItemUnit.SetItem(EQUIPPED_POSITION.LEG_3, info.EquipLeg3);

        equipmentItemsLine1[0].ItemUnit.SetItem(EQUIPPED_POSITION.ACCESSORY_1, info.EquipAccessory1);
        equipmentItemsLine1[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_1, info.EquipSupport1);
        equipmentItemsLine1[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_2, info.EquipSupport2);
        equipmentItemsLine1[3].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_3, info.EquipSupport3);

        equipmentItemsLine2[0].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_4, info.EquipSupport4);
        equipmentItemsLine2[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_5, info.EquipSupport5);
        equipmentItemsLine2[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_6, info.EquipSupport6);

        equipmentItemsLine3[0].ItemUnit.SetItem(EQUIPPED_POSITION.ACCESSORY_2, info.EquipAccessory2);
        equipmentItemsLine3[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_7, info.EquipSupport7);
        equipmentItemsLine3[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_8, info.EquipSupport8);
        equipmentItemsLine3[3].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_9, info.EquipSupport9);

        equipmentItemsLine4[0].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_10, info.EquipSupport10);
        equipmentItemsLine4[1].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_11, info.EquipSupport11);
        equipmentItemsLine4[2].ItemUnit.SetItem(EQUIPPED_POSITION.SUPPORT_12, info.EquipSupport12);

        SetCostumeItemIcon();
    }

    /// <summary>
    /// Costume icon i is looked up with the position whose numeric value is i + 1, so icon 0 uses
    /// value 1; the ID stored for that position is matched against the equipped-item list, and icon
    /// and arrow are hidden when no item matches.
    /// </summary>
    private void SetCostumeItemIcon()
    {
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        List<PossessionItemInfo> equipItems = ItemInventoryModel.Get().EquipItemList;

        for (var i = 0; i < costumeItems.Length; ++i) {
            EQUIPPED_POSITION position = (EQUIPPED_POSITION)(i + 1);
            int itemID = info.GetCostumeItem(position);
            var costume = equipItems.Find((obj) => obj.Info.Id == itemID);
            if (costume != null) {
                // A stale icon is not cleared when nothing matches; it is only deactivated on the
                // next line.
                costumeItems[i].SetItem(costume, null);
            }
            costumeItems[i].SetIconActivate(costume != null);
            costumeArrows[i].gameObject.SetActive(costume != null);
        }
    }

    private void SetOverlayMode(EquipmentItemUnit.OverlayMode mode)
    {
        foreach (var item in equipmentItems) {
            item.ItemUnit.SetOverlayMode(mode);
        }
    }

    /// <summary>
    /// A null showFlags means use the character's own visibility flags; a value previews other
    /// flags without keeping them.
    /// </summary>
    private void CreateCharacterModel(uint? showFlags)
    {
        isModelLoadingNow = true;
        // The old preview is removed first so two models are never shown at once.
        Destroy(m_viewModel);
        var info = UserInfoModel.Get().GetSelectedCharacter();
        if (showFlags == null) {
            showFlags = (uint)info.ShowToggleableEquipment;
        }
        // The flags are swapped in only while m_viewData copies the character, then restored, so
        // the preview uses the requested flags while the character's stored value stays unchanged.
        int curFlags = info.ShowToggleableEquipment;
        info.ShowToggleableEquipment = (int)showFlags.Value;
        m_viewData.SetCharacterInfo(info);
        info.ShowToggleableEquipment = curFlags;

        var objectID = (uint)UserInfoModel.Get().GetSelectedCharacter().Id;
        // When the window is closed nothing is loaded and the loading flag clears at once, so
        // waiting coroutines and the toggle lock are released.
        if (IsOpen()) {
            StartCoroutine(setupViewModel(m_viewModelParent, objectID, m_viewData, viewModel =>
            {
                m_viewModel = viewModel;
                isModelLoadingNow = false;
            }));
        } else {
            isModelLoadingNow = false;
        }
    }

    /// <summary>
    /// Returns at once if a load is already running. Otherwise it waits half a second and for any
    /// load started meanwhile, then builds with the character's own visibility flags.
    /// </summary>
    private IEnumerator DelayCreateCharacterModel()
    {
        if (isModelLoadingNow) {
            yield break;
        }
        yield return new WaitForSeconds(0.5f);
        // Coroutines started before any build began all pass the first check; this loop makes each
        // wait for the running build to finish, so builds run one after another instead of
        // overlapping.
        while (isModelLoadingNow) {
            yield return null;
        }
        CreateCharacterModel(null);
    }

    public void OnOpenEquipmentList(EQUIPPED_POSITION equipPos)
    {
        OnOpenOrCloseEquipmentList(equipPos, true);
    }

    public void OnCloseEquipmentList(EQUIPPED_POSITION equipPos)
    {
        OnOpenOrCloseEquipmentList(equipPos, false);
    }

    public static string GetOpenOrCloseEquipmentListAnimName(EQUIPPED_POSITION equipPos)
    {
        switch (equipPos) {
            case EQUIPPED_POSITION.WEAPON_LEFT: 
            case EQUIPPED_POSITION.WEAPON_LEFT_1:
            case EQUIPPED_POSITION.WEAPON_LEFT_2:
            case EQUIPPED_POSITION.WEAPON_LEFT_3:
            case EQUIPPED_POSITION.SUPPORT_4:
            case EQUIPPED_POSITION.SUPPORT_5:
            case EQUIPPED_POSITION.SUPPORT_6:
                return "Equip_OpenListLeftHand";

            case EQUIPPED_POSITION.HEAD:
            case EQUIPPED_POSITION.ACCESSORY_2: 
            case EQUIPPED_POSITION.HEAD_1:
            case EQUIPPED_POSITION.HEAD_2:
            case EQUIPPED_POSITION.HEAD_3:
            case EQUIPPED_POSITION.SUPPORT_7:
            case EQUIPPED_POSITION.SUPPORT_8:
            case EQUIPPED_POSITION.SUPPORT_9:
                return "Equip_OpenListHead";

            case EQUIPPED_POSITION.BODY:
            case EQUIPPED_POSITION.BODY_1:
            case EQUIPPED_POSITION.BODY_2:
            case EQUIPPED_POSITION.BODY_3:
            case EQUIPPED_POSITION.SUPPORT_10:
            case EQUIPPED_POSITION.SUPPORT_11:
            case EQUIPPED_POSITION.SUPPORT_12:
                return "Equip_OpenListBody";

            case EQUIPPED_POSITION.LEG: 
            case EQUIPPED_POSITION.LEG_1:
            case EQUIPPED_POSITION.LEG_2:
            case EQUIPPED_POSITION.LEG_3:
                return "Equip_OpenListLeg";
        }
        return null;
    }

    private void OnOpenOrCloseEquipmentList(EQUIPPED_POSITION equipPos, bool isOpen)
    {
        string clipName = GetOpenOrCloseEquipmentListAnimName(equipPos);
        // With no clip only activeEquippedPosition changes, so opening a right-hand list still
        // blocks taps on other groups.
        if (!string.IsNullOrEmpty(clipName)) {
            AnimationOrTween.Direction dir = isOpen ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;
            // タップ連打対策
            if (dir != lastPlayedAnimDirection || clipName != lastPlayedAnimClipName) {
                // Support and accessory positions animate the support window's list, the rest the
                // main item list.
                Animation animation = IsSupportWindowItems(equipPos) ? supportItemListAnim : itemListAnim;
                ActiveAnimation.Play(animation, clipName, dir);
                lastPlayedAnimClipName = clipName;
                lastPlayedAnimDirection = dir;
            }
        }

        // Closing clears the position whatever was open before, which re-enables taps on all
        // groups.
        activeEquippedPosition = isOpen ? equipPos : (EQUIPPED_POSITION?)null;
    }

    /// <summary>
    /// Returns the array holding a position, so positions in the same group get the same array
    /// reference; OnClickedItem relies on that when it compares groups, and any position not listed
    /// gives null.
    /// </summary>
    private EquipmentItemDummy[] GetItemsFromPosition(EQUIPPED_POSITION pos)
    {
        switch (pos) {
            case EQUIPPED_POSITION.WEAPON_RIGHT:
            case EQUIPPED_POSITION.WEAPON_RIGHT_1:
            case EQUIPPED_POSITION.WEAPON_RIGHT_2:
            case EQUIPPED_POSITION.WEAPON_RIGHT_3:
                return equipmentItemsRightHand;

            case EQUIPPED_POSITION.WEAPON_LEFT: 
            case EQUIPPED_POSITION.WEAPON_LEFT_1:
            case EQUIPPED_POSITION.WEAPON_LEFT_2:
            case EQUIPPED_POSITION.WEAPON_LEFT_3:
                return equipmentItemsLeftHand;

            case EQUIPPED_POSITION.HEAD:
            case EQUIPPED_POSITION.HEAD_1:
            case EQUIPPED_POSITION.HEAD_2:
            case EQUIPPED_POSITION.HEAD_3:
                return equipmentItemsHead;

            case EQUIPPED_POSITION.BODY:
            case EQUIPPED_POSITION.BODY_1:
            case EQUIPPED_POSITION.BODY_2:
            case EQUIPPED_POSITION.BODY_3:
                return equipmentItemsBody;

            case EQUIPPED_POSITION.LEG: 
            case EQUIPPED_POSITION.LEG_1:
            case EQUIPPED_POSITION.LEG_2:
            case EQUIPPED_POSITION.LEG_3:
                return equipmentItemsLeg;

            case EQUIPPED_POSITION.ACCESSORY_1:
            case EQUIPPED_POSITION.SUPPORT_1:
            case EQUIPPED_POSITION.SUPPORT_2:
            case EQUIPPED_POSITION.SUPPORT_3:
                return equipmentItemsLine1;

            case EQUIPPED_POSITION.SUPPORT_4:
            case EQUIPPED_POSITION.SUPPORT_5:
            case EQUIPPED_POSITION.SUPPORT_6:
                return equipmentItemsLine2;

            case EQUIPPED_POSITION.ACCESSORY_2:
            case EQUIPPED_POSITION.SUPPORT_7:
            case EQUIPPED_POSITION.SUPPORT_8:
            case EQUIPPED_POSITION.SUPPORT_9:
                return equipmentItemsLine3;

            case EQUIPPED_POSITION.SUPPORT_10:
            case EQUIPPED_POSITION.SUPPORT_11:
            case EQUIPPED_POSITION.SUPPORT_12:
                return equipmentItemsLine4;
        }
        return null;
    }

    /// <summary>
    /// True for all accessory and support positions, which covers every slot in the four support
    /// lines; those slots change through the support window and have no cost total.
    /// </summary>
    private bool IsSupportWindowItems(EQUIPPED_POSITION pos)
    {
        switch (pos) {
            case EQUIPPED_POSITION.SUPPORT_1:
            case EQUIPPED_POSITION.SUPPORT_2:
            case EQUIPPED_POSITION.SUPPORT_3:
            case EQUIPPED_POSITION.SUPPORT_4:
            case EQUIPPED_POSITION.SUPPORT_5:
            case EQUIPPED_POSITION.SUPPORT_6:
            case EQUIPPED_POSITION.SUPPORT_7:
            case EQUIPPED_POSITION.SUPPORT_8:
            case EQUIPPED_POSITION.SUPPORT_9:
            case EQUIPPED_POSITION.SUPPORT_10:
            case EQUIPPED_POSITION.SUPPORT_11:
            case EQUIPPED_POSITION.SUPPORT_12:
            case EQUIPPED_POSITION.ACCESSORY_1:
            case EQUIPPED_POSITION.ACCESSORY_2:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// Reads the main slot's cost as max and adds up the other slots' costs as sum, skipping empty
    /// slots. For costs [10, 3, empty, 4] this gives max 10 and sum 7, and with an empty main slot
    /// max is 0. The array must have at least one entry.
    /// </summary>
    private void CalculateTotalCost(EquipmentItemDummy[] items, out int sum, out int max)
    {
        if (items[0].ItemUnit.ItemInfo != null) {
            max = items[0].ItemUnit.ItemInfo.ItemData.cost;
        } else {
            max = 0;
        }
        sum = 0;
        for (var i = 1; i < items.Length; ++i) {
            if (items[i].ItemUnit.ItemInfo != null) {
                sum += items[i].ItemUnit.ItemInfo.ItemData.cost;
            }
        }
    }

    /// <summary>
    /// Since every support-line position returns early, this only acts on the five body-part
    /// groups, and it works from any position in a group, e.g. HEAD_2 updates the head group's main
    /// slot.
    /// </summary>
    private void UpdateCost(EQUIPPED_POSITION pos)
    {
        if (IsSupportWindowItems(pos)) {
            // 換装に専用ウィンドウを使用するアイテム
            return;
        }
        EquipmentItemDummy[] items = GetItemsFromPosition(pos);
        if (items == null) {
            return;
        }
        int sum, max;
        CalculateTotalCost(items, out sum, out max);
        // The main slot is given the sum of the other slots' costs; max is not used here.
        items[0].ItemUnit.UpdateCost(sum);
    }

    /// <summary>
    /// One call per body-part group covers every slot that can carry a cost total.
    /// </summary>
    private void UpdateAllCost()
    {
        UpdateCost(EQUIPPED_POSITION.WEAPON_RIGHT);
        UpdateCost(EQUIPPED_POSITION.WEAPON_LEFT);
        UpdateCost(EQUIPPED_POSITION.HEAD);
        UpdateCost(EQUIPPED_POSITION.BODY);
        UpdateCost(EQUIPPED_POSITION.LEG);
    }

    /// <summary>
    /// With no exclusion every listed window closes; with one, all but that window close. The
    /// multi-equip and support windows close only when asked.
    /// </summary>
    private void CloseAllWindow(Window.WindowIndex? exclude = null, bool includeMultiEquipWindow = false, bool includeSupportWindow = false)
    {
        Window.WindowIndex[] indices = {
            Window.WindowIndex.EquipmentComparing,
            Window.WindowIndex.EquipmentDetailList,
            Window.WindowIndex.EquipmentRecommendConfirm,
            Window.WindowIndex.EquipmentCostume,
            Window.WindowIndex.EquipmentToggleShow
        };
        foreach (var idx in indices) {
            if (idx != exclude || exclude == null) {
                WindowManager.Close(idx);
            }
        }
        if (includeMultiEquipWindow) {
            WindowBase.CloseWnd(this.multiEquipmentWnd);
        }
        if (includeSupportWindow) {
            WindowBase.CloseWnd(this.supportWindow);
        }
    }

    private void SetSupportUnlockText(CharacterInfo chara)
    {
        // 一旦すべて非表示にして未解除チェック
        foreach (var label in supportUnlockLabel) {
            label.enabled = false;
        }
        List<LevelParamInfo> table = LevelParamTableHelper.GetJobLevelTable(chara.JobType());
        if (table == null) {
            return;
        }
        // 次の枠が解放されるレベルを探す(現在の解放数以前の項目はスキップする)
        int curSlot = 0;
        var format = StringTableHelper.GetStringData(45u, 16u);
        foreach (var info in table) {
            if (curSlot >= supportUnlockLabel.Length) {
                break;
            }
            int slots = info.supportSlots;
            if (info.level <= chara.Level) {
                curSlot = slots;
                continue;
            }
            if (curSlot >= slots) {
                continue;
            }
            var end = Mathf.Min(slots, supportUnlockLabel.Length);
            for (int i = curSlot; i < end; ++i) {
                supportUnlockLabel[i].enabled = true;
                supportUnlockLabel[i].text = string.Format(format, info.level);
            }
            curSlot = slots;
        }
    }

    private void BackBtn_Click()
    {
        // A first back press only closes the support window; the next one leaves for the equipment
        // top menu.
        if (this.supportWindow.IsOpen()) {
            WindowBase.CloseWnd(this.supportWindow);
        } else {
            Close();
            WindowManager.PerformedToCreateAndWindow<UIEquipmentTopMenu>(window => WindowBase.OpenWnd(window), Window.WindowIndex.EquipmentTopMenu);
        }
    }

    private void OnClickToggleShow()
    {
        WindowManager.PerformedToCreateAndWindow<EquipmentToggleShow>(window =>
        {
            if (!window.IsOpen()) {
                CloseAllWindow(exclude: Window.WindowIndex.EquipmentToggleShow, includeMultiEquipWindow: true);
                filterItemList.SetActive(true);
                filterSupportItemList.SetActive(true);
                // Removing each handler before adding it keeps one subscription when the same
                // window instance opens again.
                window.ActionOnClosed -= OnCloseToggleShow;
                window.ActionOnClosed += OnCloseToggleShow;
                window.OnChangeFlags -= OnChangeShowEquipmentFlags;
                window.OnChangeFlags += OnChangeShowEquipmentFlags;
                window.IsLockFlags -= IsLockShowEquipmentFlags;
                // The toggle window asks this screen whether its flags are locked, which holds
                // while a preview is building.
                window.IsLockFlags += IsLockShowEquipmentFlags;
                window.SetEnableSendServer(true);
                window.Open();
            }
        }, Window.WindowIndex.EquipmentToggleShow);
    }

    private void OnCloseToggleShow(WindowBase window)
    {
        filterItemList.SetActive(false);
        filterSupportItemList.SetActive(false);
    }

    private void OnChangeShowEquipmentFlags(uint flags)
    {
        // Applies the chosen flags to the preview at once, bypassing the half-second delay.
        CreateCharacterModel(flags);
    }

    private bool IsLockShowEquipmentFlags()
    {
        return this.isModelLoadingNow;
    }

    private void SwitchingBtn_Click()
    {
        // Increments the field and wraps it: starting at None it steps through each mode below Max
        // and then resets to None.
        var mode = (EquipmentItemUnit.OverlayMode)(++overlayMode);
        if (mode >= EquipmentItemUnit.OverlayMode.Max) {
            overlayMode = EquipmentItemUnit.OverlayMode.None;
        }
        SetOverlayMode(overlayMode);
    }

    private void RecommendBtn_Click()
    {
        WindowManager.PerformedToCreateAndWindow<EquipmentRecommendConfirm>(window =>
        {
            if (!window.IsOpen()) {
                // Recommendation also closes the support and multi-equip windows, unlike the
                // toggle window, which leaves the support window open.
                CloseAllWindow(exclude: Window.WindowIndex.EquipmentRecommendConfirm, includeMultiEquipWindow: true, includeSupportWindow: true);
                window.ActionOnClosed -= OnCloseRecommendConfirm;
                window.ActionOnClosed += OnCloseRecommendConfirm;
                window.OnChangeRecommendItems -= OnChangeRecommendItems;
                window.OnChangeRecommendItems += OnChangeRecommendItems;
                window.Open();
            }
        }, Window.WindowIndex.EquipmentRecommendConfirm);
    }

    private void MultiBtn_Click()
    {
        if (this.multiEquipmentWnd == null || this.multiEquipmentWnd.IsOpen()) {
            return;
        }
        // Multi-equip mode is set before the window opens, so slot taps made meanwhile already use
        // temporarily equipped items.
        ItemInventoryModel.Get().IsMultiEquipmentMode = true;
        // Default arguments close only the listed child windows; the multi-equip window itself is
        // checked above to be closed.
        CloseAllWindow();
        this.multiEquipmentWnd.ActionOnClosed -= OnCloseMultiConfirm;
        this.multiEquipmentWnd.ActionOnClosed += OnCloseMultiConfirm;
        this.multiEquipmentWnd.OnChangeItems -= OnChangeMultiItems;
        this.multiEquipmentWnd.OnChangeItems += OnChangeMultiItems;
        WindowBase.OpenWnd(this.multiEquipmentWnd);
    }

    private void AbilityDetailBtn_Click()
    {
        WindowManager.PerformedToCreateAndWindow<EquipmentCapabilityDetailRoot>(window => {
            window.Open();
        }, Window.WindowIndex.EquipmentCapabilityDetailRoot);
    }

    private void OnClickedItem(EQUIPPED_POSITION pos, PossessionItemInfo info)
    {
        if (ItemInventoryModel.Get().IsMultiEquipmentMode) {
            // 複数装備モードなら仮装備されているアイテムに更新しておく
            var temp = ItemInventoryModel.Get().EquipItemList.Find(obj => obj.temporaryEquipPosition == (int)pos);
            if (temp != null) {
                info = temp;
            }
        }
        // Groups are compared by array reference: with the HEAD list open, tapping HEAD_2 passes
        // while tapping BODY returns here.
        if (activeEquippedPosition != null && GetItemsFromPosition(pos) != GetItemsFromPosition(activeEquippedPosition.Value)) {
            // 別の部位のリストを開いている時は操作を禁止する
            return;
        }
        // Support and accessory positions keep sum and max at 0, so the detail list is told there
        // is no main-slot cost.
        int sum = 0, max = 0;
        if (!IsSupportWindowItems(pos)) {
            // 換装に専用ウィンドウを使用していないアイテムのみスロット情報を取得しておく
            EquipmentItemDummy[] items = GetItemsFromPosition(pos);
            if (items != null) {
                CalculateTotalCost(items, out sum, out max);
            }
        }

        WindowManager.PerformedToCreateAndWindow<EquipmentDetailList>(window =>
        {
            // max > 0 only when the group's main slot holds an item with a positive cost, e.g. a
            // main item of cost 10 gives true.
            window.OpenWindow(info, pos, sum, max, (max > 0), false);
        });
    }

    private void PhotographBtn_Click()
    {
        var snapshot = GetComponent<CameraSnapshot>();
        if (snapshot != null) {
            // The link effect is hidden for the capture and shown again in the save callback.
            var holder = m_viewModel.GetComponentInChildren<PlayerLinkEffectHolder>();
            if (holder != null) {
                holder.ShowEffect(false);
            }
            AvatarSnapshot.SaveAvatarFaceSnapshot(snapshot, m_snapshotCamera, UserInfoModel.Get().GetSelectedCharacter().Slot, delegate() {
				if (holder != null) {
				    holder.ShowEffect(true);
				}
			});
        }
    }

    /// <summary>
    /// Stats and icons always refresh, but only the group of the changed position has its cost
    /// recalculated.
    /// </summary>
    private void OnNotifyEquippedItem(EQUIPPED_POSITION pos, PossessionItemInfo item)
    {
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        m_statusDetail.SetParameters(info);
        SetEquipItemIcon();
        UpdateCost(pos);

        // The preview is rebuilt only when the changed position is currently visible on the model.
        if (EquipmentToggleShow.IsShowEquippedPosition(info, pos)) {
            StartCoroutine(DelayCreateCharacterModel());
        }
    }

    private void OnNotifyRemovedItem(EQUIPPED_POSITION pos)
    {
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        m_statusDetail.SetParameters(info);
        SetEquipItemIcon();
        UpdateCost(pos);

        if (EquipmentToggleShow.IsShowEquippedPosition(info, pos)) {
            StartCoroutine(DelayCreateCharacterModel());
        }
    }

    private void OnNotifyEquippedRecommendedItems()
    {
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        m_statusDetail.SetParameters(info);
        SetEquipItemIcon();
        UpdateAllCost();
        // A recommendation can change many groups, so every cost is recalculated and the model
        // always rebuilt.
        StartCoroutine(DelayCreateCharacterModel());
        EventTriggerExtensions.Event_Equip_Recommended(new EventTrigger());
    }

    private void OnChangeRecommendItems(CharacterInfo charaInfo)
    {
        // Shows the recommended equipment as a comparison against the current stats.
        m_statusDetail.SetCompareTarget(charaInfo);
    }
    private void OnCloseRecommendConfirm(WindowBase wnd)
    {
        // Both handlers are removed on close, and RecommendBtn_Click adds them again on the next
        // open.
        var window = (EquipmentRecommendConfirm)wnd;
        if (window != null) {
            window.ActionOnClosed -= OnCloseRecommendConfirm;
            window.OnChangeRecommendItems -= OnChangeRecommendItems;
        }
        // Clearing the target ends the comparison shown while the window was open.
        m_statusDetail.SetCompareTarget(null);
    }

    private void OnChangeMultiItems(CharacterInfo charaInfo)
    {
        m_statusDetail.SetCompareTarget(charaInfo);
    }
    private void OnCloseMultiConfirm(WindowBase wnd)
    {
        EquipmentMultiConfirm window = (EquipmentMultiConfirm)wnd;
        if (window != null) {
            window.ActionOnClosed -= OnCloseMultiConfirm;
            window.OnChangeItems -= OnChangeMultiItems;
        }
        m_statusDetail.SetCompareTarget(null);
    }

    private void OnNotifyMultiEquippedItems()
    {
        // Ignored while this window is closed; OpenWindow refreshes everything anyway.
        if (!IsOpen()) {
            return;
        }
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        m_statusDetail.SetParameters(info);
        SetEquipItemIcon();
        UpdateAllCost();
        StartCoroutine(DelayCreateCharacterModel());
    }

    /// <summary>
    /// Cancelling restores icons, costs and stats but does not rebuild the preview.
    /// </summary>
    private void OnNotifyMultiEquipCancel()
    {
        if (!IsOpen()) {
            return;
        }
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        m_statusDetail.SetParameters(info);
        SetEquipItemIcon();
        UpdateAllCost();
    }


    private void OnClickCostume()
    {
        WindowManager.PerformedToCreateAndWindow<EquipmentCostume>(window =>
        {
            if (!window.IsOpen()) {
                // The costume window closes every other child window, support and multi-equip
                // included, before opening.
                CloseAllWindow(exclude: Window.WindowIndex.EquipmentCostume, includeMultiEquipWindow: true, includeSupportWindow: true);
                window.Open();
            }
        }, Window.WindowIndex.EquipmentCostume);
    }

    private void OnClickOpenAccessory()
    {
        // Accessory and support slots are changed in this separate window.
        WindowBase.OpenWnd(this.supportWindow);
    }

    private void OnClickCloseAccessory()
    {
        WindowBase.CloseWnd(this.supportWindow);
    }
}
