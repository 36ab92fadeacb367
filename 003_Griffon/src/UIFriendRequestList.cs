/*
 * Incoming-requests panel: it supplies the request model and the Request row type. Its refresh
 * requests the list with an empty callback and false.
 */
using UnityEngine;
using Griffon.Models;


public class UIFriendRequestList : UIFriendMemberListBase
{
    protected override MemberInfoListModel GetListModel()
    {
        return FriendRequestListModel.Get();
    }

    protected override UIFriendMemberListItem.ItemType GetListItemType()
    {
        return UIFriendMemberListItem.ItemType.Request;
    }

    protected override void UpdateRequest()
    {
        FriendRequestListModel.Get().Request(obj => { }, false);
    }
}
