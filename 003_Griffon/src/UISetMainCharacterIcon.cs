/*
 * Window for choosing how the selected character's icon looks. It shows a preview model that can
 * be rebuilt with different visible-equipment flags, takes an avatar face snapshot, and on
 * decision sends the model's yaw and the visible equipment IDs to the server. Setup waits for the
 * first inventory update before building the model. While the model is being rebuilt,
 * isModelMakingNow is true and the toggle window is told the flags are locked.
 */
using Griffon.Models;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class UISetMainCharacterIcon : WindowBase
{
    [SerializeField]
    private GameObject viewModelParent;
    [SerializeField]
    private Camera snapshotCamera;
    [SerializeField]
    private GameObject collectFace;
    [SerializeField]
    private UIAvatarFace avatarFace;
    [SerializeField]
    private UILabel nameLabel;

    private PreviewModelData viewData = new PreviewModelData();
    private GameObject viewModel;
    private uint showEquipmentFlags =0;
    private bool isModelMakingNow = false;

    protected override void Opened()
    {
        base.Opened();
        StartCoroutine(Setup());
    }

    private IEnumerator Setup()
    {
        yield return StartCoroutine(ItemInventoryModel.Get().WaitItemUpdate(ItemInventoryModel.ItemUpdateScene.FirstUpdate));
        CreateCharacterModel(null);
        // The face refresh runs as its own coroutine, so it happens a frame later.
        StartCoroutine(UpdateAvatarFace());

        CharacterInfo chara_info = UserInfoModel.Get().GetSelectedCharacter();
        nameLabel.text = chara_info.Name;
    }

    public override void Close()
    {
        base.Close();
        Destroy(viewModel);
    }

    private void CreateCharacterModel(uint? showFlags)
    {
        isModelMakingNow = true;
        Destroy(viewModel);

        CharacterInfo chara_info = UserInfoModel.Get().GetSelectedCharacter();
        // Null means the character's stored flags are used.
        showEquipmentFlags = showFlags ?? (uint)chara_info.ShowToggleableEquipment;

        // The shared CharacterInfo is overridden only around the SetCharacterInfo call and then
        // restored, so after this method the character's stored flags hold their earlier value.
        int savedShowFlags = chara_info.ShowToggleableEquipment;
        chara_info.ShowToggleableEquipment = (int)showEquipmentFlags;

        viewData.SetCharacterInfo(chara_info);

        chara_info.ShowToggleableEquipment = savedShowFlags;

        // When the window is not open, no model is built and the lock is released at once.
        if (IsOpen() == true)
        {
            StartCoroutine(CharacterInfoWindow.setupViewModel(viewModelParent, 0, viewData, (_viewModel) =>
            {
                viewModel = _viewModel;
                isModelMakingNow = false;
            }));
        }
        else
        {
            isModelMakingNow = false;
        }
    }

    private void OnClickToggleShow()
    {
        WindowManager.PerformedToCreateAndWindow<EquipmentToggleShow>(window =>
        {
            // Handlers are removed before being added, so a reused window never ends up with two
            // subscriptions. The face preview is hidden while the toggle window is up and shown
            // again in OnCloseToggleShow. Server sending is turned off for flag changes made here.
            if (window.IsOpen() == false)
            {
                collectFace.SetActive(false);
                window.ActionOnClosed -= OnCloseToggleShow;
                window.ActionOnClosed += OnCloseToggleShow;
                window.OnChangeFlags -= OnChangeShowEquipmentFlags;
                window.OnChangeFlags += OnChangeShowEquipmentFlags;
                window.IsLockFlags -= IsLockShowEquipmentFlags;
                window.IsLockFlags += IsLockShowEquipmentFlags;
                window.SetEnableSendServer(false);
                window.Open();
            }
        }, Window.WindowIndex.EquipmentToggleShow);
    }
    
    private void OnCloseToggleShow(WindowBase window)
    {
        collectFace.SetActive(true);
    }

    private void OnChangeShowEquipmentFlags(uint flags)
    {
        CreateCharacterModel(flags);
    }

    private bool IsLockShowEquipmentFlags()
    {
        return isModelMakingNow;
    }

    private int GetEquipmentItemMasterCode(EQUIPPED_POSITION pos)
    {
        // Returns 0 when the position is hidden by the current flags or when no matching equipped
        // item is found.
        if (Griffon.Utility.IsShowEquippedPosition(showEquipmentFlags, pos) == false)
        {
            return 0;
        }

        ItemInventoryModel item_inventory = ItemInventoryModel.Get();
        List<PossessionItemInfo> itemList = item_inventory.EquipItemList;
        CharacterInfo character = UserInfoModel.Get().GetSelectedCharacter();
        
        PossessionItemInfo itemInfo = item_inventory.FindInventoryItemInfo(character.GetVisualItem(pos), itemList);
        
        return itemInfo == null ? 0 : itemInfo.masterItemID;
    }

    private void OnDecision(GameObject gameobject)
    {
        // The yaw is truncated to whole degrees.
        int angle_y = (int)viewModelParent.transform.localEulerAngles.y;
        int weapon_id = GetEquipmentItemMasterCode(EQUIPPED_POSITION.WEAPON_RIGHT);
        int subwep_id = GetEquipmentItemMasterCode(EQUIPPED_POSITION.WEAPON_LEFT);
        int head_id = GetEquipmentItemMasterCode(EQUIPPED_POSITION.HEAD);
        int chest_id = GetEquipmentItemMasterCode(EQUIPPED_POSITION.BODY);
        UserInfoModel.UpdateScreenShot(angle_y, weapon_id, subwep_id, head_id, chest_id, (string obj) =>
        {
            UIGuildMenu.Get((window) =>
            {
                window.OpenByType(UIGuildMenu.GuildDisplayType.Top);
            });
        });
    }

    private void PhotographBtn_Click()
    {
        CameraSnapshot snapshot = GetComponent<CameraSnapshot>();
        // Without a CameraSnapshot component nothing is saved, but the face is still refreshed.
        if (snapshot != null)
        {
            AvatarSnapshot.SaveAvatarFaceSnapshot(snapshot,
                snapshotCamera,
                UserInfoModel.Get().GetSelectedCharacter().Slot);
        }

        StartCoroutine(UpdateAvatarFace());
    }

    private IEnumerator UpdateAvatarFace()
    {
        yield return null;
        avatarFace.UpdateAvatarFace();
    }
}
