/*
 * Configures the top page of the in-battle option menu by switching whole groups of child objects
 * on or off according to UserType, which must be set before Open runs. Open picks one setup
 * routine per user type, and each routine sets every part group it handles explicitly. It then
 * shows the record-video button only where recording is supported and re-lays out the lineup. The
 * drop-item group is touched in three places: the quest setup, Opened for quest menus, and Close,
 * which always hides it.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon.Models;

public class UIBattleOptionTop : WindowBase
{

	[SerializeField] private UILineUp lineup;
	[SerializeField] private GameObject battleCommonParts;
	[SerializeField] private GameObject questParts;
	[SerializeField] private GameObject pvpParts;
	[SerializeField] private GameObject standbyRoomMasterParts;
	[SerializeField] private GameButton surrenderButton;
	[SerializeField] private UILabel surrenderLabel;
	[SerializeField] private GameObject recordVideoButton;
	[SerializeField] private GameObject DropItem;

	[SerializeField] private GameObject roomSettingButton;

	public UIBattleOptionMenu.OptionUserType UserType { get; set; }

	public override void Open()
	{
		base.Open();
		// A UserType with no matching case leaves every part group in whatever state the previous
		// open left it.
		switch (UserType)
		{
		case UIBattleOptionMenu.OptionUserType.Quest:
			SetupQuest();
			break;
		case UIBattleOptionMenu.OptionUserType.PvP:
			SetupPvP();
			break;
		case UIBattleOptionMenu.OptionUserType.StandbyRoom:
		case UIBattleOptionMenu.OptionUserType.SettingHiddenStandbyRoom:
			// The room-setting button is hidden when the game is not in quest-style mode or the
			// hidden-settings variant was requested. For example, StandbyRoom in quest-style mode
			// passes false, so a room master sees the button.
			SetupStandbyRoom(!GameMainObject.GetInstance().IsQuestStyleMode || UserType == UIBattleOptionMenu.OptionUserType.SettingHiddenStandbyRoom);
			break;
		case UIBattleOptionMenu.OptionUserType.ChatRoom:
			SetupChatRoom();
			break;
		}
		recordVideoButton.SetActive(RecordVideoModel.Get().IsSupported());
		// Repositioning runs after all activation changes, so the lineup lays out only the parts
		// that ended up visible.
		lineup.Reposition();
	}

	protected override void Opened()
	{
		base.Opened();

		// Quest menus show the drop-item group again once the base open has completed.
		if (UserType == UIBattleOptionMenu.OptionUserType.Quest)
		{
			DropItem.SetActive(true);
		}
	}

	public override void Close()
	{
		base.Close();
		DropItem.SetActive(false);
	}

	/// <summary>
	/// クエスト用セットアップ
	/// </summary>
	private void SetupQuest()
	{
		standbyRoomMasterParts.SetActive(false);
		pvpParts.SetActive(false);

		battleCommonParts.SetActive(true);
		questParts.SetActive(true);
		DropItem.SetActive(true);
	}

	/// <summary>
	/// PvP用セットアップ
	/// </summary>
	private void SetupPvP()
	{
		standbyRoomMasterParts.SetActive(false);
		questParts.SetActive(false);

		battleCommonParts.SetActive(true);
		pvpParts.SetActive(true);
		DropItem.SetActive(false);

		// The surrender button stays locked unless IsEnableSurrender returns true.
		surrenderButton.SetButtonLock(!IsEnableSurrender());
		SetupSurrenderLabel();
	}

	/// <summary>
	/// 棄権ラベルの設定
	/// </summary>
	private void SetupSurrenderLabel()
	{
		Solleren.Griffon.Network.ROOM_TYPE type = GameMainObject.GetInstance().NowBattleMode;

		// Tournament qualifying and final rooms get one label text, and every other room type gets
		// the other.
		if (type == ROOM_TYPE.TOURNAMENT_QUALIFYING || type == ROOM_TYPE.TOURNAMENT_FINAL)
		{
			surrenderLabel.text = StringTableHelper.GetStringData(69, 22);
		}
		else
		{
			surrenderLabel.text = StringTableHelper.GetStringData(69, 15);
		}

	}

	/// <summary>
	/// 待合室用セットアップ
	/// </summary>
	private void SetupStandbyRoom(bool isSettingHide)
	{
		if (BtlUIMain.IsRoomMaster)
		{
			standbyRoomMasterParts.SetActive(true);
			roomSettingButton.SetActive(!isSettingHide);
		}
		else
		{
			standbyRoomMasterParts.SetActive(false);
		}
		battleCommonParts.SetActive(false);
		questParts.SetActive(false);
		pvpParts.SetActive(false);
		DropItem.SetActive(false);
	}

	/// <summary>
	/// チャット部屋セットアップ
	/// </summary>
	private void SetupChatRoom()
	{
		standbyRoomMasterParts.SetActive(false);
		battleCommonParts.SetActive(false);
		questParts.SetActive(false);
		pvpParts.SetActive(false);
		DropItem.SetActive(false);
	}

	private bool IsEnableSurrender()
	{
		// Outside PvP, surrender is never enabled. In PvP, the surrender model's
		// IsEnableSuggestion decides.
		if (UserType != UIBattleOptionMenu.OptionUserType.PvP)
		{
			return false;
		}

		return SurrenderModel.Get().IsEnableSuggestion;
	}

}
