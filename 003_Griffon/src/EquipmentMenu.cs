/*
 * Runs the equipment screen window. Open locks or unlocks the support-slot buttons from the
 * selected character's level, then opens the character info window without fetching the character
 * info again. Close shuts the character info window, deletes the equipment sub-windows and then
 * runs ManageClose. The equipment list open and close calls are passed through to the character
 * info window.
 */
using UnityEngine;

using Solleren.Griffon.Network;

using Griffon.Models;

public class EquipmentMenu : WindowBase
{
	[SerializeField] CharacterInfoWindow m_characterInfo;

	void Awake()
	{
		// Children stay hidden until the window manager opens this window.
		this.gameObject.SetActiveForChildren( false );
	}

	public override void Open()
	{
		// Support-slot locks are set before ManageOpen and before the character info window opens.
		SetSupportSlotsState();
		ManageOpen();
		OpenCharacterInfo(false);
	}

	public override void ReOpen()
	{
		// ReOpen skips the slot lock update, so a level change only shows on the next Open.
		OpenCharacterInfo(false);
	}

	public override void Close()
	{
		WindowBase.CloseWnd(m_characterInfo);

		// Sub-windows opened from this screen are deleted, not just closed, before the menu itself
		// closes.
		WindowManager.Delete(global::Window.WindowIndex.EquipmentComparing);
		WindowManager.Delete(global::Window.WindowIndex.EquipmentDetailList);
		WindowManager.Delete(global::Window.WindowIndex.EquipmentRecommendConfirm);
		WindowManager.Delete(global::Window.WindowIndex.EquipmentCostume);
		WindowManager.Delete(global::Window.WindowIndex.EquipmentToggleShow);
		WindowManager.Delete(global::Window.WindowIndex.EquipmentCapabilityDetailRoot);

		ManageClose();
	}

	public void OpenCharacterInfo(bool isNeedGetCharacterInfo)
	{
		m_characterInfo.OpenWindow(isNeedGetCharacterInfo);
	}

	public void OnOpenEquipmentList(EQUIPPED_POSITION equipPos)
	{
		m_characterInfo.OnOpenEquipmentList(equipPos);
	}

	public void OnCloseEquipmentList(EQUIPPED_POSITION equipPos)
	{
		m_characterInfo.OnCloseEquipmentList(equipPos);
	}

	private void SetSupportSlotsState()
	{
		var selected = UserInfoModel.Get().GetSelectedCharacter();
		var levelParam = LevelParamTableHelper.GetLevelParamInfo(selected.JobType(), selected.Level);
		int unlockedSlotNum = levelParam.supportSlots;

		foreach(EQUIPPED_POSITION position in Item.Utility.SupportPositions)
		{
			// Index relative to SUPPORT_1: SUPPORT_1 is 0 and gets event 700; with 2 unlocked
			// slots, indexes 0 and 1 are unlocked and any higher index is locked.
			int num = (int)position - (int)EQUIPPED_POSITION.SUPPORT_1;
			// サポート１のボタンは700からの連番としてボタンイベントを定義してある。
			ButtonEventID eventID = (ButtonEventID)(700 + num);

			if(num < unlockedSlotNum)
			{
				GameButton.RemoveFunctionLock(eventID);
			}
			else
			{
				GameButton.AddFunctionLock(eventID);
			}
		}
	}

	private void OnClickCharaSelect()
	{
		// Only OK moves to the character select scene; cancel has no callback and leaves the
		// screen as it is.
		CommonDialog.Open_OkCancel( StringTableHelper.GetStringData( 100, 108 ), () =>
			{
			TitleScene.RequestSceneMove( TitleScene.InitializeSceneType.CharacterSelect );
			}, null);	
	}
}
