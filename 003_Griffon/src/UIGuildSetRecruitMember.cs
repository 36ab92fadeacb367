/*
 * Window for the guild's member recruiting state. On open it shows the guild comment and the
 * wanted-member object when Available is true, or an empty comment and the not-recruiting object
 * otherwise. Recruiting and changing the comment both pass the comment through CheckComment and
 * then call RecruitMember with the input text; stopping calls StopRecruitingMember. Each success
 * shows an OK dialog whose button reopens the guild menu on its management page.
 */
using System;
using UnityEngine;
using Griffon.Models;

public class UIGuildSetRecruitMember : WindowBase 
{
    [SerializeField]
    private GameObject notRecruitingObject;
    [SerializeField]
    private GameObject wantedMemberObject;
    
    [SerializeField]
    private UIInput commentInput;
    [SerializeField]
    private UILabel commentLabel;
    
    #region WindowBase
    public override void Open () 
    {
        base.Open();
        UpdateComment();
    }

    public override void Close () 
    {
        base.Close();
    }
    #endregion
    
    #region Method
    private void UpdateComment()
    {
        GuildInfoModel model = UserInfoModel.GetGuildInfo();
        
        // Both the input and the label follow the recruiting state, and the two objects are set to
        // opposite states so exactly one of them shows.
        bool isRecruiting = model.Available;
        if (isRecruiting)
        {
            this.commentInput.text = model.Comment;
            this.commentLabel.text = model.Comment;
        }
        else
        {
            this.commentInput.text = string.Empty;
            this.commentLabel.text = string.Empty;
        }
        this.notRecruitingObject.SetActive(!isRecruiting);
        this.wantedMemberObject.SetActive(isRecruiting);
    }

    private void OnSubmitComment()
    {
        // Rewrites the input with the NG-word filtered text.
        this.commentInput.text = NgwordTableHelper.AnalysisNGWord(this.commentInput.text);
    }

    /// <summary>
    /// Runs the NG-word filter first, then checks the result for web error words. If any are found,
    /// the user is asked to confirm: OK rewrites the input with AnalysisWebErrorWord and continues,
    /// while Cancel drops the action so no request is sent. Without such words, OnComplete runs at
    /// once. OnComplete reads commentInput.text when it runs, so it sends the rewritten text.
    /// </summary>
    private void CheckComment(Action OnComplete)
    {
        this.OnSubmitComment();

        if (NgwordTableHelper.CheckWebErrorWord(this.commentInput.text))
        {
            CommonDialog.Open_OkCancel(
                StringTableHelper.GetStringData(
                    table : StringTableHelper.STRING_TABLE_SYSTEM,
                    key : 105), 
                () =>
                {
                    this.commentInput.text = NgwordTableHelper.AnalysisWebErrorWord(this.commentInput.text);
                    OnComplete.Invoke();
                }, 
                () =>
                {
                }
            );
        }
        else
        {
            OnComplete.Invoke();
        }

    }

    #endregion
    
    #region Callback

    private void OnRecruit(GameObject gameobject)
    {
        // Recruit and change-comment send the same request and differ only in the completion
        // message key.
        this.CheckComment(() =>
        {
            // The guild model is fetched again when the check passes, not when the button is
            // pressed.
            UserInfoModel.GetGuildInfo().RecruitMember(
                    this.commentInput.text,
                    (GuildInfoModel obj) => 
                    {
                        CommonDialog.Open_Ok(
                                StringTableHelper.GetStringData(
                                    table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, 
                                    key: 2032), 
                                (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
                                    {
                                        // The menu is requested before this dialog is closed.
                                        this.GoToBack();
                                        dialog.Close();
                                    });
                    }
            );
        
        });
    }
    
    private void OnChangeComment(GameObject gameobject)
    {
        this.CheckComment(() =>
        {
            UserInfoModel.GetGuildInfo().RecruitMember(
                    this.commentInput.text,
                    (GuildInfoModel obj) => 
                    {
                        CommonDialog.Open_Ok(
                                StringTableHelper.GetStringData(
                                    table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, 
                                    key: 2034), 
                                (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
                                    {
                                        this.GoToBack();
                                        dialog.Close();
                                    });
                    }
            );
        });
    }
    
    private void OnStopRecruit(GameObject gameobject)
    {
        // Stopping sends no comment and skips CheckComment.
        UserInfoModel.GetGuildInfo().StopRecruitingMember(
                (GuildInfoModel obj) => 
                {
                    CommonDialog.Open_Ok(
                            StringTableHelper.GetStringData(
                                table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, 
                                key: 2033), 
                            (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
                                {
                                    this.GoToBack();
                                    dialog.Close();
                                });
                }
        );
    }
    
    /// <summary>
    /// Returns to the guild menu's management page.
    /// </summary>
    private void GoToBack()
    {
        UIGuildMenu.Get(
            (UIGuildMenu window) =>
            {
                window.OpenByType(UIGuildMenu.GuildDisplayType.Management);
            }
        );
    }
    #endregion

}
