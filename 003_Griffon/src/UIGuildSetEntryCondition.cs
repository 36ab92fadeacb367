/*
 * Window for editing the guild's entry conditions. On open it takes the guild model from
 * UserInfoModel and fills the embedded UIGuildSetEnquete with its current survey values. The
 * decision button sends the values chosen there through RequestChangeGuildInfo. Close closes the
 * survey control's pop-up list before the window itself, and Closed destroys that list.
 */
using UnityEngine;
using Griffon.Models;

public class UIGuildSetEntryCondition : WindowBase 
{
    [SerializeField]
    private UIGuildSetEnquete setEnquete;
    
    #region WindowBase
    public override void Open () 
    {
        base.Open();

        UpdateGuildEntryCondition();
    }

    private void UpdateGuildEntryCondition()
    {
        GuildInfoModel model = UserInfoModel.GetGuildInfo();
        // Without guild info the survey control is left unset.
        if (model == null)
        {
            return;
        }

        setEnquete.ListResourceID = Game.NewResources.ResourceID.CommonSelectList;
        setEnquete.ListItemResourceID = Game.NewResources.ResourceID.CommonSelectListButton;
        setEnquete.Setup(model.EnqueteAge, model.EnqueteStyle, model.EnqueteTime, model.AutoMember);
    }

    public override void Close () 
    {
        this.setEnquete.Close();

        base.Close();
    }
    
    protected override void Closed()
    {
        this.setEnquete.DeleteList();

        base.Closed();
    }
    #endregion
    
    #region Callback
    
    private void OnDecision(GameObject gameobject)
    {
        GuildInfoModel model = UserInfoModel.GetGuildInfo();
        if(model == null)
        {
            return;
        }

        int select_age = (int)this.setEnquete.Age;
        int select_play_stype = (int)this.setEnquete.PlayStyle;
        int select_timezone = (int)this.setEnquete.TimeZone;
        bool auto_member = this.setEnquete.AutoMember;
        // The first two arguments are null here, whereas the name window puts its name first and
        // passes nulls for these survey values.
        model.RequestChangeGuildInfo(
            null, null, 
            select_age, 
            select_play_stype, 
            select_timezone, 
            auto_member, 
            (GuildInfoModel obj) => 
                {
                    // On success the window closes, a character message plays and the guild menu
                    // opens on its management page.
                    Close();
                    UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 130);
                    UIGuildMenu.Get(
                        (UIGuildMenu window) =>
                        {
                            window.OpenByType(UIGuildMenu.GuildDisplayType.Management);
                        }        
                    );	
                                   
                }
         );
    }
    
    #endregion
}
