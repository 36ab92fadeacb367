/*
 * Fills one room row from RoomInfoModel for the room ID the list passes in: name, up to four
 * members, state text, rank sprite, guild or help marker, average fame and the join lock. Fame
 * mode, read from PvpRoomModel, picks the member layout and replaces the rank sprite with the
 * average fame.
 */
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.Models;
using UnityEngine;

public class UIVsRoomListItem : UIVsRoomListItemBase
{
    [SerializeField]
    UILabel roomNameLabel;

    [SerializeField]
    UIVsRoomMember[] roomMembers;

    [SerializeField]
    UILabel roomStateLabel;

    [SerializeField]
    UILabel helpLabel;

    [SerializeField]
    GameObject helpRoomObject;

    [SerializeField]
    GameObject guildRoomObject;

    [SerializeField]
    UISprite roomRankSprite;

    [SerializeField]
    GameObject roomRateRoot;
    [SerializeField]
    UILabel roomRateLabel;

    public override void SetRoom(int room_id)
    {
        bool isFameMode = PvpRoomModel.Get().IsFameMode();

        this.RoomID = room_id;

        RoomInfoModel room = RoomInfoModel.Get(room_id);

        roomNameLabel.text = room.Name;

        RoomInfoModel.RoomMemberInfo[] infos = new RoomInfoModel.RoomMemberInfo[] {
            room.Member1, room.Member2, room.Member3, room.Member4
        };

        // Members map to slots in order. Members beyond the slot count are dropped, and slots left
        // over are reset.
        int infoindex = 0;
        int maxMemberCount = roomMembers.Length;
        foreach (var info in infos)
        {
            if (maxMemberCount <= infoindex)
            {
                break;
            }

            roomMembers[infoindex++].SetMember(isFameMode, info);
        }

        for (; infoindex < maxMemberCount; ++infoindex)
        {
            roomMembers[infoindex].ResetMember(isFameMode);
        }

        // The state text is entry 1100 plus the state value in table 59, so a state value of 2
        // reads entry 1102.
        uint roomStateStrIndex = 1100 + (uint)room.RoomState;
        roomStateLabel.text = StringTableHelper.GetStringData(59, roomStateStrIndex);

        if (isFameMode == false)
        {
            UIVsRoomRankSelectItem.SetRankSprite(roomRankSprite, room.BattleRank);
        }
        else
        {
            UIVsRoomRankSelectItem.SetRankSprite(roomRankSprite, null);
        }

        helpLabel.enabled = room.Helpable;

        // Rooms of the player's own guild show the guild marker; any other room shows the help
        // marker.
        var isOwnRoom = UserInfoModel.Get().GuildId == room.GuildId;
        guildRoomObject.SetActive(isOwnRoom);
        helpRoomObject.SetActive(!isOwnRoom);

        UIUtility.SetActive(roomRateRoot, isFameMode);

        if (isFameMode)
        {
            roomRateLabel.text = room.RoomAverageFame.ToString();
        }

        // Rows the player cannot join are locked.
        SetLock(!room.IsCanJoinRoom());
    }

    public override void OnChangeMemberInfo(bool isShowFame)
    {
        for (int memberIndex = 0; memberIndex < roomMembers.Length; ++memberIndex)
        {
            roomMembers[memberIndex].OnChangeMemberInfo(isShowFame);
        }
    }
}
