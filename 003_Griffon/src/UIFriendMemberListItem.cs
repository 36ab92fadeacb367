/*
 * A row in the friend lists. SetMember copies a member's face, name, state, power, comment,
 * alliance image, leader potential and job into the widgets, and keeps the id and name for the
 * button handlers. SetItemType shows the button group for the list kind, and each button sends its
 * friend action for the stored UserID.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Griffon.Models;

public class UIFriendMemberListItem : UIListItemBase
{
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel totalPowerLabel;
    [SerializeField]
    private UILabel potentialLabel;
    [SerializeField]
    private UILabel stateLabel;
    [SerializeField]
    private UILabel commentLabel;
    [SerializeField]
    private UIMemberFace memberFace;
    [SerializeField]
    private UISprite allianceImageSprite;
    [SerializeField]
    private UIJobIcon jobIcon;
    [SerializeField]
    private List<GameObject> typeObjects;

    public int UserID { get; private set; }

    public string UserName { get; private set; }

    /// <summary>
    /// Values double as indices into typeObjects, so the Inspector list order must match: element 0
    /// is MemberList and element 5 is SupportHistory.
    /// </summary>
    public enum ItemType
    { 
        MemberList = 0,
        Pending = 1,
        Request = 2,
        Search = 3,
        QuestUserHistory = 4,
        SupportHistory = 5,
    }

    public override void ReOpen()
    {
        Open();
    }

    public void SetMember(MemberInfoModel model)
    {
        memberFace.SetFace(model);

        UserID = model.Id;
        UserName = model.Name;
        nameLabel.text = model.Name;
        stateLabel.text = model.GetStateText();
        totalPowerLabel.text = model.TotalPower.ToString();
        commentLabel.text = model.Comment;

        UIWantedGuildListItem.SetAllianceImage(allianceImageSprite, model.AllianceCode);

        // The potential label is left empty when the leader has no potential value.
        potentialLabel.text = model.LeaderCharacterPotential.HasValue ? model.LeaderCharacterPotential.Value.ToString() : string.Empty;

        jobIcon.SetJob(model.LeaderCharacterJob);
    }

    public void SetItemType(ItemType type)
    {
        // Activates only the entry whose index equals the type value and skips null slots; a value
        // past the list end hides every group.
        for (int i = typeObjects.Count, j = 0; j < i; j++)
        {
            if (typeObjects[j] != null)
            {
                typeObjects[j].SetActive((int)type == j);
            }
        }
    }

    private void OnBtnWarp(GameObject gameobject)
    {
        FriendListModel.WarpInToUser(this.UserID);
    }

    private void OnBtnApproval(GameObject gameobject)
    {
        FriendRequestListModel.Get().RequestAllow(UserID,
            () =>
            {
            });
    }

    private void OnBtnRejection(GameObject gameobject)
    {
        FriendRequestListModel.Get().RequesReject(UserID,
            () =>
            {
            });
    }

    private void OnBtnApplyRequest(GameObject gameobject)
    {
        // The stored name is formatted into the string-table message, and the friend request is
        // sent only on OK.
        CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(79, 1003), this.UserName),
            () =>
            {
                FriendListModel.Get().RequestFriend(UserID, () =>
                {
                });
            }, () =>
            {
            });
    }

    private void OnBtnCancel(GameObject gameobject)
    {
        FriendPendingListModel.Get().RequestCancelPending(UserID,
            () =>
            {
            });
    }
}
