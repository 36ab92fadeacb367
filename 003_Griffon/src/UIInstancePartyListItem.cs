/*
 * One party member row. UpdateInfo fills the name, power, job icon, stamina gauge and leader icon
 * from a ChatRoomMemberInfo and caches the character's BattleData from CharaManager. It shows the
 * expel button only to the party leader on other members' rows and the leave button only on the
 * player's own row. Update polls the cached data every frame to show or hide the writing
 * indicator. The expel and leave buttons ask for confirmation before calling InstancePartyModel.
 */
using Game;
using Game.Manager;
using Griffon;
using Griffon.Models;
using System;
using UnityEngine;

public class UIInstancePartyListItem : GriffonBehaviour
{
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel potentialLabel;
    [SerializeField]
    private UIJobIcon jobIcon;
    [SerializeField]
    private UIStaminaGauge staminaGauge;
    [SerializeField]
    private UILineUpItem listItem;
    [SerializeField]
    private UISprite patyyMasterIconSprite;
    [SerializeField]
    private GameButton expulsionBtn;
    [SerializeField]
    private GameButton leaveBtn;

    [SerializeField]
    private GameObject NowWritingRoot;		// 書き込み中表示

    /// <summary>
    /// Set by UpdateInfo from CharaManager. While it is null, the writing indicator is kept hidden.
    /// </summary>
    private BattleData player = null;

    private uint ObjectID { get; set; }
    private string UserName { get; set; }
    /// <summary>
    /// Stored in the lineup item's m_listIndex. UIInstancePartyList writes the member's ObjectID
    /// here.
    /// </summary>
    public int LineupIndex { get { return this.listItem.m_listIndex; } set { this.listItem.m_listIndex = value; } }

    private void OnDestroy()
    {
    }

    #region xVZ
    private void Update()
    {
        this.UpdateNowWriting();
    }

    /// <summary>
    /// 記帳チェック
    /// </summary>
    private void UpdateNowWriting() 
    {
        if( this.player != null )
        {
            // The indicator follows IsNowWriting on every frame, not just when UpdateInfo runs.
            UIUtility.SetActive( this.NowWritingRoot , this.player.privateFlag.IsNowWriting );
            
        }
        else
        {
            UIUtility.SetActive( this.NowWritingRoot , false );
        }
	}
    #endregion

    public void UpdateInfo( ChatRoomMemberInfo info )
    {
        this.ObjectID = info.ObjectID;
        this.UserName = info.Name;

        // May be null when CharaManager holds no data for this ObjectID.
        this.player = CharaManager.GetInstance().GetCharacterData( info.ObjectID );

        uint selfObjectID = CharaManager.GetInstance().SelfObjectID;
        uint partyMasterObjectID = InstancePartyModel.Get().PartyMasterObjectID;

        bool isSelf = ( selfObjectID == info.ObjectID );

        //  名前
        if (nameLabel != null)
        {
            nameLabel.text = info.Name;
        }

        if (potentialLabel != null)
        {
            potentialLabel.text = info.BattlePotential.ToString();
        }

        //  職
        if (jobIcon != null)
        {
            jobIcon.SetJob((Solleren.Griffon.Network.JOB)info.Avatar[3]);
        }

        if (staminaGauge != null)
        {
            staminaGauge.Stamina = info.Stamina;
            // StaminaUpdateAt is converted with UnixTime.Convert before the gauge uses it.
            staminaGauge.LastUpdateAt = UnixTime.Convert(info.StaminaUpdateAt);
            staminaGauge.MaxStamina = SettingsModel.Get().StaminaMax;
        }

        if (patyyMasterIconSprite != null)
        {
            patyyMasterIconSprite.gameObject.SetActive( info.ObjectID == partyMasterObjectID );
        }

        //  追放は自分以外でパーティメンバーの時に表示
        if (expulsionBtn != null)
        {
            // For example, with self 5 and leader 5, the button shows on row 7 but not on row 5.
            // With self 7 and leader 5, it shows on no row.
            expulsionBtn.gameObject.SetActive( !isSelf && (selfObjectID == partyMasterObjectID) );
        }

        //  自分は離脱ボタンを表示
        if (leaveBtn != null)
        {
            leaveBtn.gameObject.SetActive(isSelf);
        }

        //  本ユーザが参照出来たら
        if (player != null)
        {
            // Updates the indicator at once instead of waiting for the next Update. When player is
            // null, it is left as is here and Update hides it.
            UIUtility.SetActive( NowWritingRoot, player.privateFlag.IsNowWriting );
        }

    }

    public void Hide(bool hide)
    {
        // Hide(true) deactivates the whole GameObject, which also stops Update polling.
        gameObject.SetActive(!hide);
    }

    public void OnBtnExpulsion(GameObject gameobject)
    {
        // On OK, an expulsion is requested for this row's ObjectID; cancel does nothing.
        CommonDialog.Open_OkCancel(
            string.Format(StringTableHelper.GetStringData(82u, 10005u), UserName),
            () => InstancePartyModel.Get().RequestExpulsionParty(ObjectID),
            () => { }
            );
    }

    public void OnBtnLeave(GameObject gameobject)
    {
        // On OK, the local player leaves the party; cancel does nothing.
        CommonDialog.Open_OkCancel(
                    StringTableHelper.GetStringData(82u, 10006u),
                    () => InstancePartyModel.Get().RequestLeaveParty(),
                    () => { }
            );
    }
}
