/*
 * Lets a player switch character during battle. Awake numbers the slots from 1, and Open fills
 * them from UserInfoModel.CharacterList with their guild-battle state and reports
 * STATUS_BATTLE_STARTED to the standby room. Picking a filled slot sends a switch request for that
 * slot through BattleScene and closes the window. Cancelling reports STATUS_WORLD_LOADED and
 * closes.
 */
using UnityEngine;
using Griffon;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using Game.Manager;
using Griffon.Models;

public class PvPCharacterSwitchWindow : WindowBase
{
    [SerializeField]
    private UICharacterSwitchItem[] selectItemList;

    private void Awake()
    {
        int slotCount = 1;
        foreach (var item in selectItemList)
        {
            item.Slot = slotCount++;
            item.OnSelect += OnCharacterSelect;
        }
    }

    void OnDestroy()
    {
        foreach (var item in selectItemList)
        {
            item.OnSelect -= OnCharacterSelect;
        }
    }

    public override void Open()
    {
        base.Open();

        // Every item is reset first, so slots without a character stay empty.
        foreach (var item in selectItemList)
        {
            item.Reset();
        }

        var charaList = UserInfoModel.Get().CharacterList;

        foreach (var charaInfo in charaList)
        {
            // Since the slot number is 1 greater than the index of the array, subtract 1.
            var index = charaInfo.Slot - 1;
            selectItemList[index].Set(charaInfo);
            selectItemList[index].UpdateSlotStateForGuildBattle(charaInfo);
        }

        // Sent on each open; only OnCancel sends the other status, and picking a slot sends none
        // from this window.
        NetworkManager.SenderCL(delegate (SenderClient obj)
                                {
        							obj.request_standbyroom_update_slotmemberstatus((uint)SLOT_MEMBER_STATUS.STATUS_BATTLE_STARTED);
                                }
                                );
    }

    public override void Close()
    {
        base.Close();
    }

    void OnCancel()
    {
        NetworkManager.SenderCL(delegate (SenderClient obj)
                                {
                                obj.request_standbyroom_update_slotmemberstatus((uint)SLOT_MEMBER_STATUS.STATUS_WORLD_LOADED);
                                }
                                );
        Close();
    }

    void SelectCharacterFromSlot(int slot)
    {
        BattleScene.GetInstance().SendSwitchCharacter(slot);
        Close();

    }

    // 캐릭터 선택해서 떠남.
    private void OnCharacterSelect(UIListItemBase item)
    {
        var itemWithCharaInfo = item as UICharacterSelectItemBase;
        // Empty slots do nothing when picked.
        if (itemWithCharaInfo.IsCreatedCharacter)
        {
            SelectCharacterFromSlot(itemWithCharaInfo.Slot);
        }
        else
        {
        }
    }
}
