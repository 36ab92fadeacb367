/*
 * One row of the chat room member list. SetMember copies a ChatRoomMemberInfo's IDs and name into
 * the row's properties and fills the name, power, job and alliance icons. The other-user objects
 * are shown only when the member isn't the local user. The invite button asks for confirmation
 * before requesting a party invite by ObjectID, and the whisper button passes this row to
 * OnWhisper.
 */
using Game;
using Griffon;
using Griffon.Models;
using System;
using UnityEngine;

public class UIChatRoomMemberListItem : UIListItemBase
{
    public int UserID { get; private set; }

    public uint ObjectID { get; private set; }

    public string UserName { get; private set; }

    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel powerLabel;
    [SerializeField]
    private GameObject[] collectOtherUserObjects;
    [SerializeField]
    private UIJobIcon jobIcon;
    [SerializeField]
    private UISprite allianceIcon;

    public Action<UIListItemBase> OnWhisper;

    #region Window
    public override void ReOpen()
    {
        Open();
    }

    protected override void Closed()
    {
        base.Closed();
        // The handler is dropped on close. After that, the whisper button does nothing until
        // OnWhisper is assigned again.
        OnWhisper = null;
    }
    #endregion

    public void SetMember(ChatRoomMemberInfo model)
    {
        UserID = model.UserID;
        ObjectID = model.ObjectID;
        UserName = model.Name;

        nameLabel.text = model.Name;
        powerLabel.text = model.BattlePotential.ToString();

        jobIcon.SetJob(model.Job);
        UIWantedGuildListItem.SetAllianceImage(allianceIcon, (int)model.AllianceID);

        // The other-user controls are active only when UserInfoModel's Id differs from this row's
        // UserID, so the player's own row hides them.
        UIUtility.SetActiveObjects(collectOtherUserObjects, UserInfoModel.Get().Id != UserID);
    }

    #region ボタン系
    private void OnBtnInviteParty(GameObject gameobject)
    {
        CommonDialog.Open_OkCancel(
            string.Format(StringTableHelper.GetStringData(82u, 10007u), UserName),
            () => InstancePartyModel.Get().RequestInviteParty(ObjectID),
            () => { }
            );
    }

    private void OnBtnWhisper(GameObject gameobject)
    {
        if (OnWhisper != null)
        {
            OnWhisper(this);
        }
    }
    #endregion
}
