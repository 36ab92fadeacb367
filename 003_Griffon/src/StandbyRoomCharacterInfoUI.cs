/*
 * Fills one member slot in the standby room: SetPlayer shows a player's name, level, job, power or
 * fame, room-master mark and mock-battle team flag, and Clear returns the slot to its recruit
 * placeholder. Later calls (SetStamina, SetSlotStatus, SetNowWriting, SetEventMode) add per-state
 * details to an occupied slot. SetPlayer hides those widgets, so any call that shows them has to
 * come after it. isRoomMaster and eventMode are shared state: the event button appears only on
 * non-master slots, and a click turns the current mode into a confirm dialog that sends a remove
 * or host-change request and ends that mode on BtlUIMain.
 */
using System;
using Solleren.Griffon.Network;
using Game.Manager;
using Griffon;
using Griffon.mission_protocol;
using Griffon.Models;
using UnityEngine;

public class StandbyRoomCharacterInfoUI : GriffonBehaviour
{
	/// <summary>
	/// Zero marks an empty slot: Clear sets it to 0, and OnChangeMemberInfo skips slots whose value
	/// is 0.
	/// </summary>
	public uint ObjectID { get; set; }

	[SerializeField]
	private UILabel charaName;

	[SerializeField]
	private UILabel level;

	[SerializeField]
	private UIJobIcon jobIcon;

	[SerializeField]
	private UISprite roomMaster;

	[SerializeField]
	private UIStaminaGauge stamina;

	[SerializeField]
	private GameObject recruit;

	[SerializeField]
	private UISprite recruitNormalSprite;

	[SerializeField]
	private UISprite recruitHelpQuestSprite;

	[SerializeField]
	private UILabel powerLabel;

	[SerializeField]
	private UILabel FamePointLabel;


	[SerializeField]
	private GameObject StandardRoot;

	[SerializeField]
	private GameObject GuildBattleRoot;

	[SerializeField]
	private GameObject state;

	[SerializeField]
	private UISprite stateSprite;

	[SerializeField]
	private UISprite[] stateBgSprite;

	/// <summary>
	/// Indexed by the integer value of enum_slotstatus; a status past the end of this array hides
	/// the state indicator.
	/// </summary>
	[SerializeField]
	private string[] stateSpriteName;

	[SerializeField]
	private GameObject NowWritingRoot;

	[SerializeField]
	private GameObject helpObject;

	[SerializeField]
	private GameButton eventButton;

	[SerializeField]
	private UILabel eventButtonLabel;

	[SerializeField]
	private GameObject collectMockBattle;

	[SerializeField]
	private GameObject mockBattleRedFlagSprite;

	[SerializeField]
	private GameObject mockBattleBlueFlagSprite;

	/// <summary>
	/// Used to tint the state background sprites only for SETTING_READY; every other status gets
	/// otherStateColor.
	/// </summary>
	[SerializeField]
	private Color readyStateColor = Color.red;

	[SerializeField]
	private Color otherStateColor = Color.white;

	/// <summary>
	/// Null when no member action is pending; OnClickEvent ignores clicks in that case.
	/// </summary>
	private EventMode? eventMode;

	/// <summary>
	/// Set by SetPlayer and SetRoomMaster; while true, SetEventMode keeps the event button hidden
	/// on this slot.
	/// </summary>
	private bool isRoomMaster;

	public enum EventMode
	{
		RemoveMember,
		TransferMaster
	}

	/// <summary>
	/// Starts with the normal recruit sprite shown rather than the help-quest one.
	/// </summary>
	private void Awake()
	{
		this.SetHelpQuest(false);
	}

	public void SetPlayer(bool isFameMode, ref playerinformation player)
	{
		this.ObjectID = player.objectid;
		// The master mark comes from comparing this player against BtlUIMain.RoomMasterId.
		bool flag = this.ObjectID == BtlUIMain.RoomMasterId;
		this.charaName.text = player.personaldata.name;
		this.charaName.enabled = true;
		this.level.text = "Lv" + player.baseinfo.level;
		this.level.enabled = true;
		this.jobIcon.SetJob(new JOB?((JOB)player.avatar.avatar[3u]));
		this.jobIcon.gameObject.SetActive(true);
		// Exactly one of the two roots is active: the standard root when isFameMode is false, the
		// guild-battle root when it is true.
		UIUtility.SetActive(this.StandardRoot, !isFameMode);
		UIUtility.SetActive(this.GuildBattleRoot, isFameMode);
		this.powerLabel.text = player.GetBattleLevel().ToString();
		this.FamePointLabel.text = player.personaldata.fame.ToString();
		this.powerLabel.enabled = true;
		this.roomMaster.cachedGameObject.SetActive(flag);
		RoomInfoModel roomInfoModel = RoomInfoModel.Get(UserInfoModel.Get().RoomID);
		// The help marker shows only in a PvP room when the player's guild id differs from the
		// room's guild id. A null room model leaves it hidden. The guild id is widened to long for
		// the comparison.
		bool active = roomInfoModel != null && roomInfoModel.IsPvpRoom && (long)player.personaldata.guildid != roomInfoModel.GuildId;
		this.helpObject.SetActive(active);
		// Team flags are only shown and updated while the current battle mode is PVP_MOCK.
		bool flag2 = GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.PVP_MOCK;
		UIUtility.SetActive(this.collectMockBattle, flag2);
		if (flag2)
		{
			this.UpdateMockBattleFlag(player);
		}
		// Per-state widgets are reset on every SetPlayer, so stamina, status and event mode must
		// be applied again afterwards.
		this.recruit.SetActive(false);
		this.state.SetActive(false);
		this.isRoomMaster = flag;
		this.stamina.gameObject.SetActive(false);
		this.eventButton.gameObject.SetActive(false);
		UIUtility.SetActive(this.NowWritingRoot, false);
	}

	/// <summary>
	/// Returns the slot to its empty state: ObjectID 0, labels hidden, event mode cleared and only
	/// the recruit object active. Disabling charaName is what makes SetEventMode ignore this slot
	/// afterwards.
	/// </summary>
	public void Clear()
	{
		this.ObjectID = 0u;
		this.charaName.enabled = false;
		this.level.enabled = false;
		this.jobIcon.gameObject.SetActive(false);
		this.powerLabel.enabled = false;
		this.eventMode = null;
		this.isRoomMaster = false;
		this.roomMaster.cachedGameObject.SetActive(false);
		this.stamina.gameObject.SetActive(false);
		this.state.SetActive(false);
		this.eventButton.gameObject.SetActive(false);
		this.helpObject.SetActive(false);
		UIUtility.SetActive(this.StandardRoot, false);
		UIUtility.SetActive(this.GuildBattleRoot, false);
		UIUtility.SetActive(this.NowWritingRoot, false);
		UIUtility.SetActive(this.collectMockBattle, false);
		this.recruit.SetActive(true);
	}

	/// <summary>
	/// Exactly one of the two recruit sprites is enabled at any time.
	/// </summary>
	public void SetHelpQuest(bool isHelpQuest)
	{
		this.recruitNormalSprite.enabled = !isHelpQuest;
		this.recruitHelpQuestSprite.enabled = isHelpQuest;
	}

	public void SetRoomMaster(bool isMaster)
	{
		this.roomMaster.cachedGameObject.SetActive(isMaster);
		this.isRoomMaster = isMaster;
	}

	/// <summary>
	/// updateAt is a Unix timestamp converted by UnixTime.Convert. The gauge maximum is always read
	/// from SettingsModel, and the gauge becomes visible here.
	/// </summary>
	public void SetStamina(uint value, ulong updateAt)
	{
		this.stamina.Stamina = (int)value;
		this.stamina.LastUpdateAt = UnixTime.Convert(updateAt);
		this.stamina.MaxStamina = SettingsModel.Get().StaminaMax;
		this.stamina.gameObject.SetActive(true);
	}

	public void SetRequiredStamina(int value)
	{
		this.stamina.RequiredStamina = value;
	}

	/// <summary>
	/// A status with no usable sprite name (out of range, null or empty entry) hides the indicator.
	/// Otherwise every background sprite gets the same tint.
	/// </summary>
	public void SetSlotStatus(enum_slotstatus status)
	{
		string slotStatusSpriteName = this.GetSlotStatusSpriteName(status);
		if (string.IsNullOrEmpty(slotStatusSpriteName))
		{
			this.state.SetActive(false);
		}
		else
		{
			this.state.SetActive(true);
			this.stateSprite.spriteName = slotStatusSpriteName;
			Color color = (status != enum_slotstatus.SETTING_READY) ? this.otherStateColor : this.readyStateColor;
			UISprite[] array = this.stateBgSprite;
			for (int i = 0; i < array.Length; i++)
			{
				UISprite uISprite = array[i];
				uISprite.color = color;
			}
		}
	}

	private string GetSlotStatusSpriteName(enum_slotstatus status)
	{
		// For example, with three names configured, status value 2 picks the third name and value
		// 3 returns null.
		int num = (int)status;
		if (num < 0 || num >= this.stateSpriteName.Length)
		{
			return null;
		}
		return this.stateSpriteName[num];
	}

	public void SetNowWriting(bool isNowWriting)
	{
		UIUtility.SetActive(this.NowWritingRoot, isNowWriting);
	}

	/// <summary>
	/// charaName.enabled serves as the occupied-slot test: on a cleared slot the call returns
	/// before storing the mode. On the master's slot, or with null, the button is hidden, but a
	/// non-null mode is still stored.
	/// </summary>
	public void SetEventMode(EventMode? mode)
	{
		if (!this.charaName.enabled)
		{
			return;
		}
		this.eventMode = mode;
		if (!this.isRoomMaster && mode.HasValue)
		{
			this.eventButton.gameObject.SetActive(true);
			switch (mode.Value)
			{
			case EventMode.RemoveMember:
				this.eventButtonLabel.text = StringTableHelper.GetStringData(69u, 12u);
				break;
			case EventMode.TransferMaster:
				this.eventButtonLabel.text = StringTableHelper.GetStringData(69u, 13u);
				break;
			}
		}
		else
		{
			this.eventButton.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// A team id that matches neither the red nor the blue team id leaves both flags hidden.
	/// </summary>
	public void UpdateMockBattleFlag(playerinformation targetPlayer)
	{
		PvpRoomModel pvpRoomModel = PvpRoomModel.Get();
		UIUtility.SetActive(this.mockBattleRedFlagSprite, targetPlayer.baseinfo.teamid == (int)pvpRoomModel.RedTeamID);
		UIUtility.SetActive(this.mockBattleBlueFlagSprite, targetPlayer.baseinfo.teamid == (int)pvpRoomModel.BlueTeamID);
	}

	/// <summary>
	/// Only occupied slots switch between the standard and guild-battle roots.
	/// </summary>
	public void OnChangeMemberInfo(bool isFameShow)
	{
		if (this.ObjectID != 0u)
		{
			UIUtility.SetActive(this.StandardRoot, !isFameShow);
			UIUtility.SetActive(this.GuildBattleRoot, isFameShow);
		}
	}

	/// <summary>
	/// Returns silently if there is no event mode or no network sender. The dialog text is
	/// formatted with the displayed name. OK and Cancel both end the mode on BtlUIMain by passing
	/// false, but only OK sends the request.
	/// </summary>
	private void OnClickEvent(GameObject gameobject)
	{
		if (!this.eventMode.HasValue)
		{
			return;
		}
		NetworkManager net = ManagerBase<NetworkManager>.GetInstance();
		if (net == null || net.GetSender() == null)
		{
			return;
		}
		uint targetId = this.ObjectID;
		switch (this.eventMode.Value)
		{
		case EventMode.RemoveMember:
			CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(69u, 300u), this.charaName.text), delegate
			{
				// ObjectID is read when the dialog opens, so it targets the member named in the
				// dialog.
				net.GetSender().Sendrequest_remove_character(targetId);
				MonoInstance<BtlUIMain>.GetInstance().RemoveMemberMode(false);
			}, delegate
			{
				MonoInstance<BtlUIMain>.GetInstance().RemoveMemberMode(false);
			});
			break;
		case EventMode.TransferMaster:
			CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(69u, 301u), this.charaName.text), delegate
			{
				net.GetSender().Sendstandbyroom_request_hostchange(targetId);
				MonoInstance<BtlUIMain>.GetInstance().TransferMasterMode(false);
			}, delegate
			{
				MonoInstance<BtlUIMain>.GetInstance().TransferMasterMode(false);
			});
			break;
		}
	}
}
