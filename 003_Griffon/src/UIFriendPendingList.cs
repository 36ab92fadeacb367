/*
 * Pending-requests panel: it gives the shared member-list base the pending model and the Pending
 * row type. Its refresh requests that list with an empty callback.
 */
using UnityEngine;
using Griffon.Models;

public class UIFriendPendingList : UIFriendMemberListBase
{
    protected override MemberInfoListModel GetListModel()
    {
        return FriendPendingListModel.Get();
    }

    protected override UIFriendMemberListItem.ItemType GetListItemType()
    {
        return UIFriendMemberListItem.ItemType.Pending;
    }

    protected override void UpdateRequest()
    {
        FriendPendingListModel.Get().Request(
            obj =>
            { 
            });
    }
}
