/*
 * Window showing the guild whose id UserInfoModel holds as JoinGuildFiledID. Open hides the row,
 * and Opened loads that guild into it and opens it. The info button opens the other guild's info
 * window and closes this one. Cancel asks for confirmation, then calls
 * RequestFiledJoinGuildCancel, and on completion closes this window and plays a character message.
 */
using UnityEngine;
using Griffon.Models;

public class UIJoinGuildFiled : WindowBase 
{
    [SerializeField]
    private UIListGuildInfo guildItem;

    #region WindowBase
    public override void Open () 
    {
        base.Open();
        
        this.guildItem.SetHide(true);
    }

    protected override void Opened()
    {
        base.Opened();

        int guild_id = UserInfoModel.Get().JoinGuildFiledID;
        GuildInfoModel guild_model = GuildInfoModel.Get(guild_id);
        this.guildItem.SetGuild(guild_model);
        WindowBase.OpenWnd(guildItem);
    }

    public override void Close () 
    {
        base.Close();
    }

    #endregion

    #region Callback

    private void OnRequestInfo(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>((UIGuildInfoOfOther window) =>
        {
            // No button settings are passed, unlike the invitation list, which supplies join and
            // close buttons.
            window.Request(guildItem.GuildID, null);

            // リストを閉じる.
            this.Close();
        }, Window.WindowIndex.GuildInfoOfOther);
    }
    
    private void OnClose(GameObject gameobject)
    {
        Close();
    }

    private void OnCancel(GameObject gameobject)
    {
        CommonDialog.Open_OkCancel(
            string.Format(StringTableHelper.GetStringData(
                table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, 
                key: 2016)), 
            () => 
            {
                // Runs only when the user confirms.
                UserInfoModel.RequestFiledJoinGuildCancel(
                    () => 
                    {
                        this.Close();
                        UICharacterDrama.Play(
                            CharacterDramaConstants.GuildMessage,
                            170);
                    });
            },
            null);
    }
    #endregion

}
