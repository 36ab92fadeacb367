/*
 * Window for renaming the guild. On open it clears the label and puts the current guild name in
 * the input. On decision it runs the input through NgwordTableHelper, writes the result back and
 * sends it. A successful change shows a completion dialog and opens the guild menu on its top
 * page.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

public class UIGuildSetGuildName : WindowBase 
{
    private static StringData StrKeyComplete = new StringData(table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key: 2003);
    
    [SerializeField]
    private UIInput nameInput;
    [SerializeField]
    private UILabel nameLabel;
    
    #region WindowBase
    public override void Open () 
    {
        this.nameLabel.text = string.Empty;
        base.Open();
        
        SetInputName();
    }

    public override void Close () 
    {
        base.Close();
    }
    #endregion
    
    #region Method
    private void OnSubmitName()
    {
        // The filtered text replaces what was typed, so both the input and the request carry the
        // filtered name.
        nameInput.text = NgwordTableHelper.AnalysisNGWord(nameInput.text);
    }

    private void SetInputName()
    {
        GuildInfoModel model = UserInfoModel.GetGuildInfo();
        if(model == null)
        {
            return;
        }

        nameInput.text = model.Name;
    }
    
    private void RequestChangeName(string name)
    {
        GuildInfoModel model = UserInfoModel.GetGuildInfo();
        if(model == null)
        {
            return;
        }

        // An empty name shows a dialog and sends no request.
        if(string.IsNullOrEmpty(name))
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key: 2022), null);
            return;
        }
        
        // Only the name is set; every other argument is null.
        model.RequestChangeGuildInfo(
            name, 
            null,
            null, null, null, null,
            (GuildInfoModel obj) => 
                {
                    CommonDialog.Open_Ok(
                        StringTableHelper.GetStringData(StrKeyComplete), 
                        null);
					// メニュー画面へ遷移
					UIGuildMenu.Get(
						(UIGuildMenu window) =>
                        {
							window.OpenByType(UIGuildMenu.GuildDisplayType.Top);
                        }        
                     );	                  
                }
         );
    }
    #endregion
    
    #region Callback
    
    /// <summary>
    /// Filtering must run before the request, because the request reads nameInput.text.
    /// </summary>
    private void OnNameDicision(GameObject gameobject)
    {
        OnSubmitName();
        RequestChangeName(nameInput.text);
    }
    
    private void OnClose(GameObject gameobject)
    {
        Close();
    }

    #endregion
}
