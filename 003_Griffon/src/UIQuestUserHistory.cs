/*
 * Quest-user history panel: it supplies its history model and the QuestUserHistory row type. Its
 * refresh requests the list with an empty callback.
 */
using UnityEngine;
using Griffon.Models;

public class UIQuestUserHistory : UIFriendMemberListBase
{
    protected override MemberInfoListModel GetListModel()
    {
        return QuestUserHistoryListModel.Get();
    }

    protected override UIFriendMemberListItem.ItemType GetListItemType()
    {
        return UIFriendMemberListItem.ItemType.QuestUserHistory;
    }

    protected override void UpdateRequest()
    {
        QuestUserHistoryListModel.Get().Request(
            obj =>
            { 
            });
    }
}
