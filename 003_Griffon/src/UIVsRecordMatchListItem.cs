/*
 * A list row for one match inside a game, showing both rooms' names, points, win or loss marker
 * and members. Rank sprites and standard item roots are used only outside fame mode. Member slots
 * are filled in order, and unused slots are reset.
 */
using Griffon.Models;
using UnityEngine;

public class UIVsRecordMatchListItem : UIListItemBase
{
    [SerializeField]
    UIVsRoomMember[] friendMembers = null;
    [SerializeField]
    UIVsRoomMember[] opponentMembers = null;
    [SerializeField]
    UILabel friendRoomNameLabel = null;
    [SerializeField]
    UILabel opponentRoomNameLabel = null;
    [SerializeField]
    UILabel friendPointLabel = null;
    [SerializeField]
    UILabel opponentPointLabel = null;
    [SerializeField]
    UISprite friendBattleRankSprite = null;
    [SerializeField]
    UISprite opponentBattleRankSprite = null;
    [SerializeField]
    UISprite friendRankBGSprite = null;
    [SerializeField]
    UISprite opponentRankBGSprite = null;
    [SerializeField]
    UIWidget winSprite = null;
    [SerializeField]
    UIWidget loseSprite = null;

    [SerializeField]
    GameObject friendStandardItemRoot;
    [SerializeField]
    GameObject opponentStandardItemRoot;

    public void SetRecord(bool isFameMode, PvpMatchRecordInfo info)
    {
        this.friendRoomNameLabel.text = info.FriendRoomName;
		this.opponentRoomNameLabel.text = info.OpponentRoomName;

        // The string table entry used to format the friendly point depends on whether the match
        // was won. The opponent point is shown as a plain number.
        string pointFormatTable = info.isWin ? StringTableHelper.GetStringData(59, 44) : StringTableHelper.GetStringData(59, 43);
        this.friendPointLabel.text = string.Format(pointFormatTable, info.FriendPoint);
        this.opponentPointLabel.text = info.OpponentPoint.ToString();

        // Win and lose markers are mutually exclusive and follow isWin.
        this.winSprite.gameObject.SetActive(info.isWin);
        this.loseSprite.gameObject.SetActive(!info.isWin);

        UIUtility.SetActive(friendStandardItemRoot, !isFameMode);
        UIUtility.SetActive(opponentStandardItemRoot, !isFameMode);

        // 栄光の場の場合、通常バトルのランク情報を留めておく
        if (!isFameMode)
        {
            UIVsRoomRankSelectItem.SetRankSprite(this.friendBattleRankSprite, info.BattleRank);
            UIVsRoomRankSelectItem.SetRankSprite(this.opponentBattleRankSprite, info.OpponentBattleRank);
        }

        SetMembers(isFameMode, this.friendMembers, info.FriendMembers);
        SetMembers(isFameMode, this.opponentMembers, info.OpponentMembers);
    }

    /// <summary>
    /// Fills ui slots in list order until max is reached, then resets the rest with the same fame
    /// mode flag. With four friend slots and two members, slots 0 and 1 are set and slots 2 and 3
    /// are reset. Members beyond max are not shown.
    /// </summary>
    void SetMembers(bool isFameMode, UIVsRoomMember[] ui, System.Collections.Generic.List<Griffon.Models.PvpMatchRecordInfo.Member> list)
    {
		int i = 0;
		int max = this.friendMembers.Length;
        foreach(var item in list)
        {
			if (max <= i)
            {
                break;
            }

            ui[i].SetMember(isFameMode, item.Name, item.Level, item.Potential, item.Fame, item.Job);
            ++i;
        }
        for (; i < max; ++i)
        {
            ui[i].ResetMember(isFameMode);
        }
    }
}
