/*
 * Window for creating a guild. Start fills the input label from the string table, Open sets up the
 * questionnaire pickers, and Closed clears the name and the picker list. OnDecision runs the
 * NG-word filter on the name and shows an alert and stops if the result is empty. Otherwise it
 * sends the name and picker choices to RequestCreateGuild. On success it opens the guild menu's
 * top view with a refresh flag and plays a character message.
 */
using UnityEngine;
using Griffon.Models;

public class UICreateGuildMenu : WindowBase
{
	[SerializeField]
	private UIGuildSetEnquete setEnquete;

    [SerializeField]
    private UIInput nameInput;
	[SerializeField]
	private UILabel InputLabel;

	private static GriffonData.StringData StrKeyInput  = new GriffonData.StringData(58, 90);

    void Start ()
    {
		InputLabel.text = StringTableHelper.GetStringData( StrKeyInput );
	}
	
	public override void Open()
	{
		base.Open ();
		//選択肢リストを再セット
		setEnquete.ListResourceID = Game.NewResources.ResourceID.CommonFrontSelectList;
		setEnquete.ListItemResourceID = Game.NewResources.ResourceID.CommonFrontSelectListButton;
		setEnquete.Setup();
	}

	public override void Close()
	{
		setEnquete.Close();
	
		base.Close();
	}
    /// <summary>
    /// このウィンドウが閉じた後呼ばれるコールバック関数
    /// </summary>
    protected override void Closed()
    {
        nameInput.text = string.Empty;
		// This runs after the close has finished, so the name field is blank and the list rebuilt
		// the next time the window opens.
		setEnquete.DeleteList();
        base.Closed();
    }

	/// <summary>
    /// 入力文字列のNGワードチェック
    /// </summary>
	void OnSubmit()
	{
		nameInput.text = NgwordTableHelper.AnalysisNGWord(nameInput.text);
	}

    private void OnDecision(GameObject gameobject)
    {
		OnSubmit();
        //作成するクランの名前を確認(NDアウト文字とかは先に入力文字列はじくから)
		string create_clan_name = nameInput.text;
		
		//名前が無いときの処理
		if(string.IsNullOrEmpty(create_clan_name))
		{
			//アラートを出して終了
			CommonDialog.Open_Ok( StringTableHelper.GetStringData(58, 2022), null);
			return;
		}

        // Pickerから選択された情報を取得
        int age = (int)setEnquete.Age;
        int playstyle = (int)setEnquete.PlayStyle;
        int timezone = (int)setEnquete.TimeZone;
		bool auto = setEnquete.AutoMember;

        UserInfoModel.RequestCreateGuild(nameInput.text, age, playstyle, timezone, auto, () =>
        {
			UIGuildMenu.Get( window =>
            {
				// The flag is set before OpenByType so the top view that opens refreshes its guild
				// info.
				window.IsNeedGuildInfoUpdate = true;
    	        window.OpenByType( UIGuildMenu.GuildDisplayType.Top );
			});
			//クラン作成完了したキャラクター台詞出して終了
			UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 90, null);
        });
    }
}
