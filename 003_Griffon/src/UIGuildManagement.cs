/*
 * Drives the guild management window: when opened it locks or unlocks each of its ten buttons
 * depending on whether the current user is guild master, and each button handler opens the shared
 * UIGuildMenu window in a specific display type. Handlers receive the clicked GameObject but
 * ignore it. The create-guild and resign handlers first show an OK/Cancel dialog built from a
 * string table entry plus the guild transfer restriction text, and act only from the OK callback.
 * All user and guild state is read from UserInfoModel at call time, and the window keeps none of
 * its own.
 */
using Griffon.Models;
using UnityEngine;

/// <summary>
/// U060ÅFÉMÉãÉhä«óù
/// </summary>
public class UIGuildManagement : WindowBase
{

    // --------------------------
    //
    // SerializeFieldÇê›íËÇ∑ÇÈ
    //
    // --------------------------
    #region SerializeField

    /// <summary>
    /// setFaceBtn
    /// </summary>
    [SerializeField]
    private GameButton setFaceBtn;

    /// <summary>
    /// setEntryConditionBtn
    /// </summary>
    [SerializeField]
    private GameButton setEntryConditionBtn;

    /// <summary>
    /// setDescriptionBtn
    /// </summary>
    [SerializeField]
    private GameButton setDescriptionBtn;

    /// <summary>
    /// removeMemberBtn
    /// </summary>
    [SerializeField]
    private GameButton removeMemberBtn;

    /// <summary>
    /// handOverMasterToMemberBtn
    /// </summary>
    [SerializeField]
    private GameButton handOverMasterToMemberBtn;

    /// <summary>
    /// setGuildNameBtn
    /// </summary>
    [SerializeField]
    private GameButton setGuildNameBtn;

    /// <summary>
    /// inducementUserBtn
    /// </summary>
    [SerializeField]
    private GameButton inducementUserBtn;

    /// <summary>
    /// createGuildBtn
    /// </summary>
    [SerializeField]
    private GameButton createGuildBtn;

    /// <summary>
    /// setRecruitMemberBtn
    /// </summary>
    [SerializeField]
    private GameButton setRecruitMemberBtn;

    /// <summary>
    /// resignGuildBtn
    /// </summary>
    [SerializeField]
    private GameButton resignGuildBtn;

    #endregion

    public override void Open()
    {
        base.Open();
        // Button locks are recomputed on every Open, so a change in master status since the last
        // open is picked up the next time the window is shown.
        UpdateButtons();
    }

    public override void Close()
    {
        base.Close();
    }


    /// <summary>
    /// É{É^Éìï\é¶çXêV
    /// </summary>
    void UpdateButtons()
    {
        bool isMaster = false;

        UserInfoModel userModel = UserInfoModel.Get();
        // isMaster is read fresh from UserInfoModel on each call, and the false initial value is
        // always overwritten here.
        isMaster = userModel.IsMaster();

        // setFaceBtn, inducementUserBtn and resignGuildBtn are passed false, so they are unlocked
        // whatever the user's post.
        setFaceBtn.SetFunctionLock(false);
        // The master-only actions pass !isMaster, so they are locked for ordinary members and
        // unlocked for the master.
        setEntryConditionBtn.SetFunctionLock(!isMaster);
        setDescriptionBtn.SetFunctionLock(!isMaster);
        removeMemberBtn.SetFunctionLock(!isMaster);
        handOverMasterToMemberBtn.SetFunctionLock(!isMaster);
        setGuildNameBtn.SetFunctionLock(!isMaster);
        inducementUserBtn.SetFunctionLock(false);
        // Unlike the others this one passes isMaster directly: it is locked for the master and
        // usable by non-masters.
        createGuildBtn.SetFunctionLock(isMaster);
        setRecruitMemberBtn.SetFunctionLock(!isMaster);
        resignGuildBtn.SetFunctionLock(false);
    }

    /// <summary>
    /// OnSetFace
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnSetFace(GameObject gameobject)
    {
        // UIGuildMenu.Get hands back the menu window through a callback, and the display type
        // chosen here decides which sub-screen it opens. Every handler below follows this pattern
        // with a different type.
        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.SetMainCharacterIcon);
        });
    }

    /// <summary>
    /// OnSetEntryCondition
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnSetEntryCondition(GameObject gameobject)
    {
        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.SetEntryCondition);
        });
    }

    /// <summary>
    /// OnSetDescription
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnSetDescription(GameObject gameobject)
    {
        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.SetDescription);
        });
    }

    /// <summary>
    /// OnRemoveMember
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnRemoveMember(GameObject gameobject)
    {

        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.RemoveMember);
        });
    }

    /// <summary>
    /// OnHandOverMasterToMember
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnHandOverMasterToMember(GameObject gameobject)
    {

        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.HandOverMasterToMember);
        });
    }

    /// <summary>
    /// OnSetGuildName
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnSetGuildName(GameObject gameobject)
    {

        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.SetName);
        });
    }

    /// <summary>
    /// OnInducementUser
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnInducementUser(GameObject gameobject)
    {
        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.InducementUserList);
        });
    }

    /// <summary>
    /// OnCreateGuild
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnCreateGuild(GameObject gameobject)
    {
        // Without guild info there is no name to put in the confirmation text, so the handler
        // returns without showing any dialog.
        GuildInfoModel info = UserInfoModel.GetGuildInfo();
        if (info == null)
        {
            return;
        }
        // Entry 2007 of table 58 is used as a format string filled with the current guild's name,
        // and the transfer restriction text is appended after it.
        string text = string.Format(StringTableHelper.GetStringData(58, 2007), info.Name);
        text += UserInfoModel.GetGuildTransferRestrictionText();
        // The create-guild menu is opened only from the OK callback; the cancel side is given no
        // callback.
        CommonDialog.Open_OkCancel(
               text
            , () =>
             {
                 UIGuildMenu.Get((window) =>
                  {
                      window.OpenByType(UIGuildMenu.GuildDisplayType.CreateGuild);
                  });
             },
                null);
    }

    /// <summary>
    /// OnSetRecruitMember
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnSetRecruitMember(GameObject gameobject)
    {

        UIGuildMenu.Get((window) =>
        {
            window.OpenByType(UIGuildMenu.GuildDisplayType.SetRecruitMember);
        });
    }

    /// <summary>
    /// OnResignGuild
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnResignGuild(GameObject gameobject)
    {
        // Same confirmation layout as OnCreateGuild, but the string table entry is passed with no
        // format arguments.
        string text = string.Format(StringTableHelper.GetStringData(58, 2036));
        text += UserInfoModel.GetGuildTransferRestrictionText();
        CommonDialog.Open_OkCancel(
               text
             , () =>
             {
                 // On OK the resign request is sent through the current guild info, and the game
                 // returns to the home top screen only once that request's callback runs.
                 UserInfoModel.GetGuildInfo().SendResignGuild((obj) =>
                   {
                       GameMainObject.GoToHomeTop();
                   });
             },
                 null);

    }

}
