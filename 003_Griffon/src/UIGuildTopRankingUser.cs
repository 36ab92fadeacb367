/*
 * One row of the guild top ranking. SetUser keeps the member's id and name and shows the name and
 * face, while Hide toggles the whole GameObject. A tap opens the user detail window and requests
 * that member by the stored id and name.
 */
using UnityEngine;
using Griffon.Models;
using Game.NewResources;

public class UIGuildTopRankingUser : GriffonBehaviour 
{
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UIMemberFace memberFace;
    
    #region Property
    private int UserID { get; set; }
    private string UserName { get; set; }
    #endregion
    

	#region PublicMethod
    public void SetUser(MemberInfoModel member_model)
    {
        this.UserID = member_model.Id;
        this.UserName = member_model.Name;
        
        // ユーザー名
        this.nameLabel.text = member_model.Name;
        
        // 顔
        this.memberFace.SetFace(member_model);
    }
    
    public void Hide(bool is_hide)
    {
        gameObject.SetActive(!is_hide);
    }

    #endregion

    #region Callback

    /// <summary>
    /// Uses the id and name from the last SetUser.
    /// </summary>
    private void OnUserDetail(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>((UIOneUserDetail wnd) =>{
            wnd.Request(this.UserID, this.UserName);
        }, Window.WindowIndex.OneUserDetail);
    }
    
    #endregion

}
