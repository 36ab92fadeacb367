/*
 * Support-history panel: it supplies its history model and the SupportHistory row type. Its
 * refresh requests the list with an empty callback and false.
 */
using UnityEngine;
using Griffon.Models;

public class UIFriendSupportHistory : UIFriendMemberListBase
{
    protected override MemberInfoListModel GetListModel()
    {
        return FriendSupportHistoryModel.Get();
    }

    protected override UIFriendMemberListItem.ItemType GetListItemType()
    {
        return UIFriendMemberListItem.ItemType.SupportHistory;
    }

    protected override void UpdateRequest()
    {
        FriendSupportHistoryModel.Get().Request(
            obj =>
            { 
            }, false);
    }
}
