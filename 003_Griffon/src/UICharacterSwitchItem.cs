/*
 * A character cell in the character switch list. Set fills the base data and hides the
 * GVG-participation mark. It then closes the cell when the tutorial has not released the
 * character's slot, or when the character fails the rank check for the selected vs mode and rank.
 * Set ends by unlocking the slot; Reset clears the closed state and locks it again. SetClosed
 * turns on the filter and picks the closed message. UpdateSlotStateForGuildBattle shows the
 * participation mark only in guild battle mode.
 */
using UnityEngine;

/// <summary>
/// キャラ切替用のキャラセルアイテム
/// </summary>
public class UICharacterSwitchItem : UICharacterSelectItemBase
{
	[SerializeField]
	private GameObject closedRoot;

	//----------------------------------------
	//	GVG出場済みキャラ選択できないマーク
	[SerializeField]
	private GameObject pvpParticipationAlreadyRoot;
	//	GVG出場済みキャラ選択できないマーク
	//----------------------------------------

    [SerializeField]
    private UILabel closedMessageLabel;

    public override void Set(Solleren.Griffon.Network.CharacterInfo info)
    {
        base.Set(info);

		//---------------------------------------
		//	GVG出場済みキャラ選択できないマーク色
		//---------------------------------------
		if (pvpParticipationAlreadyRoot != null)
			pvpParticipationAlreadyRoot.SetActive (false);

		Solleren.Griffon.Network.BATTLE_RANK? battle_rank = Griffon.Models.PvpRoomModel.Get().SelectRank;
		bool isNg = false;
		// With no selected rank, or in a vs mode other than Basic or MockBattle, isNg stays false
		// and no rank check is made.
		if (battle_rank.HasValue)
		{
			if(Griffon.Models.PvpRoomModel.Get().SelectVsMode == Griffon.Models.PvpRoomModel.VsMode.Basic)
				isNg = !info.CanSelectNormalBattle( battle_rank.Value );
			else if(Griffon.Models.PvpRoomModel.Get().SelectVsMode == Griffon.Models.PvpRoomModel.VsMode.MockBattle)
				isNg = !info.CanJointMockBattle( battle_rank.Value );
		}
		
		// The first argument is the tutorial closure and the second the rank closure.
		SetClosed( !EventScriptTutorial.IsReleasedVsMenuForSlot( info.Slot ), isNg );

		// 初回表示時にチュートリアルでロックする
		SetSlotLock (false);
    }

	

	public void SetClosed(bool isTutorialClosed, bool isRankClosed)
    {
        // Passing IsFilterActive() means SetClosed(false, false) does not ask to turn off a filter
        // that is already active.
        ActivateFilter(isTutorialClosed || isRankClosed || IsFilterActive());

        // While the cell is deleting, only the filter changes; closedRoot and the label are left
        // alone.
        if (IsDeleting())
            return;

        UIUtility.SetActive(closedRoot, isTutorialClosed || isRankClosed);

        // When both conditions hold, the tutorial message wins.
        if (isTutorialClosed)
        {
            closedMessageLabel.text = StringTableHelper.GetStringData(2, 102);
        }
		else if (isRankClosed)
		{
            closedMessageLabel.text = StringTableHelper.GetStringData(2, 104);
		}
	}
	

    public override void Reset()
    {
        base.Reset();

		//---------------------------------------
		//	GVG出場済みキャラ選択できないマーク色
		//---------------------------------------
		if (pvpParticipationAlreadyRoot != null)
			pvpParticipationAlreadyRoot.SetActive (false);

        SetClosed(false, false);
		// Reset locks the slot and Set unlocks it, so a cell stays locked between a reset and its
		// next Set.
		SetSlotLock( true );	// セレクトキャラ変更時にチュートリアルでロックする
    }



	//------------------------------------------
	//	GVG出場済みキャラ選択できないマーク
	//------------------------------------------
	private static bool IsGuildBattleParticipationAlreadyCharacter( Solleren.Griffon.Network.CharacterInfo info )
	{
		// The mark applies only in GuildBattle mode, where a character with IsSelectableInPvp
		// false is marked.
		if(Griffon.Models.PvpRoomModel.Get().SelectVsMode == Griffon.Models.PvpRoomModel.VsMode.GuildBattle)
			return !info.IsSelectableInPvp;
		return false;
	}

	public void UpdateSlotStateForGuildBattle( Solleren.Griffon.Network.CharacterInfo info )
	{
		if (pvpParticipationAlreadyRoot != null)
			pvpParticipationAlreadyRoot.SetActive(IsGuildBattleParticipationAlreadyCharacter(info));
	}
	//	GVG出場済みキャラ選択できないマーク
	//------------------------------------------
}
