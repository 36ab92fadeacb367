using System;
using Griffon.Models;
using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// Picks the rank whose rooms the room list shows (and, in mock battle, the rank of the room to
/// make): the ranks the selected character may not choose are locked.
/// </summary>
public class UIVsRoomRankSelect : WindowBase
{
	[Serializable]
	public class RankButton
	{
		public BATTLE_RANK rank;

		public GameButton button;
	}

	[SerializeField]
	private RankButton[] rankButtons;

	/// <summary>Called when the window is closed without a rank chosen; Open clears it.</summary>
	public Action OnCanselToClose;

	/// <summary>
	/// With is_need_select the window opens only while no rank is chosen, as the basic mode's
	/// room list needs one for its query.
	/// </summary>
	public void Open(bool is_need_select)
	{
		if (is_need_select && PvpRoomModel.Get().SelectRank.HasValue)
		{
			return;
		}
		this.OnCanselToClose = null;
		CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
		bool is_mock_battle = PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.MockBattle;
		foreach (RankButton rank_button in this.rankButtons)
		{
			bool can_select = is_mock_battle ? info.CanJointMockBattle(rank_button.rank) : info.CanSelectNormalBattle(rank_button.rank);
			rank_button.button.SetButtonLock(!can_select);
		}
		base.Open();
	}

	/// <summary>A rank button: the rank is chosen and its rooms asked for.</summary>
	private void OnSelectRank(GameObject gameobject)
	{
		RankButton selected = Array.Find(this.rankButtons, obj => obj.button.gameObject == gameobject);
		if (selected == null)
		{
			return;
		}
		PvpRoomModel.Get().SelectRank = selected.rank;
		PvpRoomModel.Get().Request();
		this.Close();
	}

	private void OnCancel(GameObject gameobject)
	{
		if (this.OnCanselToClose != null)
		{
			this.OnCanselToClose();
		}
		this.Close();
	}
}
