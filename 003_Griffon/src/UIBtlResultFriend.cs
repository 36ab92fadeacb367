/*
 * Builds the post-battle friend-suggestion list from ResultFriendRequestModel. Setup first
 * destroys any earlier rows. It then instantiates one row prefab per entry under the line-up
 * parent, gives each row its index, the draggable panel and a request callback, and keeps the rows
 * for later cleanup. When the window opens, the line-up is repositioned and the scroller moved to
 * its start, so the rows created by Setup get laid out. A friend request from a row goes to the
 * model with an empty completion callback.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIBtlResultFriend : WindowBase
{
    [SerializeField] private GameObject MemberInfoPrefab;
    [SerializeField] private UILineUp MemberListParent;
    [SerializeField] private UIDraggablePanel draggablePanel;
    [SerializeField] private UIDraggablePanelScroller draggablePanelScroller;

    private List<UIBtlResultFriendMember> members = new List<UIBtlResultFriendMember>();

    public void Setup()
    {
        MakeListItemObjects();
    }

    private void MakeListItemObjects()
    {
        // Clearing first lets Setup be called again without duplicating rows.
        DestroyMemberObject();

        // リスト生成
        var list = ResultFriendRequestModel.Get().ResultFriendList;
        // A null list leaves the window empty, because the old rows have already been destroyed at
        // this point.
        if (list == null)
        {
            return;
        }

        for (int idx = 0; idx < list.Count; idx++)
        {
            GameObject memberObj = UIUtility.Instantiate(MemberListParent.gameObject, MemberInfoPrefab);

            if (memberObj == null)
            {
                Logger.Error("UIFriendMemberListItem : prefab not found");
                // A failed instantiation stops the loop, leaving only the rows created so far.
                return;
            }

            // リストデータ作成
            UIBtlResultFriendMember member = memberObj.GetComponent<UIBtlResultFriendMember>();
            if (member != null)
            {
                // The index and the shared draggable panel let the line-up and the scrolling treat
                // this row as part of the list.
                member.LineUpItem.m_listIndex = idx;
                member.PanelContents.draggablePanel = draggablePanel;
                member.Setup(list[idx], OnRequestFriend);
                members.Add(member);
            }
            else
            {
                Logger.Error("UIBtlResultFriend : list item not found!");
            }
        }
    }

    private void DestroyMemberObject()
    {
        for (int idx = 0; idx < members.Count; idx++)
        {
            GameObject.Destroy(members[idx].gameObject);
        }
        members.Clear();
    }

    protected override void Opened()
    {
        base.Opened();

        MemberListParent.Reposition();
        // 位置決め
        this.draggablePanelScroller.MoveStartingPoint();
    }

    private void OnOK()
    {
        Close();
    }

    private void OnRequestFriend(int friendID)
    {
        ResultFriendRequestModel.Get().RequestFriend(friendID, () => { });
    }
}
