/*
 * Profile window for one user, with two sub-views: user details and that user's character list.
 * Request records the id and name, then opens the window. Open hides both sub-views and the leader
 * character, opens the common frame, and starts a coroutine. The coroutine fetches the user's
 * data, then the friend list, before it fills the labels and shows the user view. The friend list
 * is loaded so UpdateInfo can choose which object group to show: friend, non-friend or self.
 * Button handlers switch sub-views, confirm friend requests or removals, start a mail, warp to the
 * user, or open the user's guild.
 */
using System.Collections;
using UnityEngine;

public class UIOneUserDetail : WindowBase 
{
    // enum
    private enum DisplayType
    {
        User = 0,
        Characters = 1
    }
    
    // serialize-members
    [SerializeField] private UILabel			userNameLabel;
    [SerializeField] private UILabel			userIdLabel;
	[SerializeField] private UILabel			userRankLabel;
	[SerializeField] private UILabel			contributionLabel;
	[SerializeField] private UILabel			gexpLabel;
	[SerializeField] private UILabel			totalPowerLabel;
	[SerializeField] private UILabel			fameLabel;
	[SerializeField] private UILabel			loginTracesLabel;
	[SerializeField] private UILabel 			vsTotalEntryCountLabel;
	[SerializeField] private UILabel 			vsTotalWinCountLabel;
	[SerializeField] private UILabel 			vsTotalLoseCountLabel;
	[SerializeField] private UILabel 			guildNameLabel;
	[SerializeField] private UIMemberFace 		faceUI;
	[SerializeField] private WindowBase			commonObject;
	[SerializeField] private WindowBase			userDetail;
	[SerializeField] private UIUserCharacterList charactersDetail;
    [SerializeField] private UIUserCharacterListItem leaderCharacter;
	[SerializeField] private GameButton			guildDetailButton;

	/// <summary>
	/// UpdateInfo activates exactly one of these three groups, depending on whether the user shown
	/// is the player, a friend, or neither.
	/// </summary>
	[SerializeField] private GameObject[]		friendUserCollectObjects;
	[SerializeField] private GameObject[]		normalUserCollectObjects;
	[SerializeField] private GameObject[]		selfCollectObjects;

    // properties
    private int SelectUserID { get; set; }
	/// <summary>
	/// Guild id from the last fetched profile. A value of 0 means no guild and locks the guild
	/// button.
	/// </summary>
	private int SelectUserGuildID {get; set; }
    private string SelectUserName { get; set; }
    /// <summary>
    /// Passed to the leader character's SetInfo. It is true only when the requested id differs from
    /// the previous one.
    /// </summary>
    private bool NeedFaceUpdate { get; set; }

    // ++++++++++++++++++++++++++++++++++++++
    // unity default method
    // ++++++++++++++++++++++++++++++++++++++
    private void Awake()
	{
		userDetail.gameObject.SetActive( false );
		if( charactersDetail != null )
		{
			charactersDetail.gameObject.SetActive( false );
		}
    }

	// ++++++++++++++++++++++++++++++++++++++
    // public method
    // ++++++++++++++++++++++++++++++++++++++
    /// <summary>
    /// Request this instance.
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="name">Name.</param>
    public void Request(int id, string name) 
    {
        // Compared before SelectUserID is overwritten. For example, requesting id 42 twice in a
        // row gives false the second time. The first request compares against the default of 0.
        NeedFaceUpdate = SelectUserID != id;

        SelectUserID = id;
        SelectUserName = name;
        
		Open();
	}
	
	/// <summary>
	/// Open this instance.
	/// </summary>
	public override void Open ()
	{
        ManageOpen();

		// Sub-views start hidden so that old content is not shown while RequestInfo is still
		// waiting.
		userDetail.gameObject.SetActive( false );
		if( charactersDetail != null )
		{
			charactersDetail.gameObject.SetActive( false );
		}
		if( leaderCharacter != null )
		{
			leaderCharacter.gameObject.SetActive(false);
		}

        OpenWnd(commonObject);
		
		StartCoroutine( RequestInfo() );
	}

	/// <summary>
	/// Close this instance.
	/// </summary>
	public override void Close ()
	{
		// Closes both sub-views first, then the common frame, then the window itself.
		ChangeDisplay(null);

        CloseWnd(commonObject);

        ManageClose();
	}

	// PRIVATE METHOD ===================================
	/// <summary>
    /// Requests the info.
    /// </summary>
    /// <returns>The info.</returns>
    private IEnumerator RequestInfo()
    {
        Griffon.Models.OtherUserModelInfo user_model = null;

		bool fin = false;
		// Each request reports completion through its callback. The loop yields one frame at a
		// time until fin is set, and fin is reset before the second request.
		Griffon.Models.OtherUserModel.Get().Request (SelectUserID, (Griffon.Models.OtherUserModelInfo model) => { 
			user_model = model;
			fin = true;
		});
		while (!fin) { yield return null; }
		
		fin = false;
		Griffon.Models.FriendListModel.Get ().Request ((Griffon.Models.FriendListModel obj) => {
			fin = true;
		});
		while (!fin) { yield return null; }

		UpdateInfo (user_model);

		ChangeDisplay (DisplayType.User);

        yield break;
	}

	/// <summary>
	/// Updates the info.
	/// </summary>
	/// <param name="model">Model.</param>
	private void UpdateInfo (Griffon.Models.OtherUserModelInfo model)
	{
		GriffonData.UserRankInfo user_rank_info = UserRankTableHelper.GetUserRankInfo(model.UserInfo.Rank);

		SelectUserGuildID = model.UserInfo.GuildId;	// ギルドID保持
        UIUtility.SetLabelText(userNameLabel, SelectUserName);
        UIUtility.SetLabelText(userIdLabel, model.UserInfo.UserId);
		UIUtility.SetLabelText(userRankLabel, user_rank_info.name);
		UIUtility.SetLabelText(guildNameLabel, model.UserInfo.GuildName);
		UIUtility.SetLabelText(contributionLabel, model.UserInfo.Contribution.ToString());
		UIUtility.SetLabelText(gexpLabel, model.UserInfo.TotalExp.ToString());
		UIUtility.SetLabelText(totalPowerLabel, model.UserInfo.TotalPower.ToString());
		UIUtility.SetLabelText(fameLabel, model.UserInfo.Fame.ToString ());
		UIUtility.SetLabelText(loginTracesLabel, Griffon.Models.MemberInfoModel.GetPlayStateText(model.UserInfo.PlayState, model.UserInfo.LastAccessedAt));
		
		// The versus counts are always cleared; no model value is written to them.
		UIUtility.SetLabelText(vsTotalEntryCountLabel, string.Empty);
		UIUtility.SetLabelText(vsTotalWinCountLabel, string.Empty);
		UIUtility.SetLabelText(vsTotalLoseCountLabel, string.Empty);

		if (guildDetailButton != null)
		{
			guildDetailButton.SetButtonLock(model.UserInfo.GuildId == 0);
		}
		if( leaderCharacter != null )
		{
			// Finds the leader among the user's characters by LeaderCharacterId. Without a match,
			// the leader slot is hidden.
			Griffon.Models.OneUserCharacterInfoModel leader_info = model.CharacterInfos.Find((obj) => 
			{
				return model.UserInfo.LeaderCharacterId == obj.Id;
			});
			if (leader_info != null)
			{
				OpenWnd(leaderCharacter);
				leaderCharacter.SetInfo(leader_info, NeedFaceUpdate);
			}
			else
			{
				leaderCharacter.gameObject.SetActive(false);
			}
		}
		faceUI.SetFace(model.UserInfo);

		// コレクションオブジェクト制御
		bool thisUser = Griffon.Models.UserInfoModel.Get().Id == model.UserInfo.Id;
		bool friendUser = Griffon.Models.FriendListModel.Get().IsFriendUser(model.UserInfo.Id);
		SetActiveObjects(friendUserCollectObjects, !thisUser && friendUser);
		SetActiveObjects(normalUserCollectObjects, !thisUser && !friendUser);
		SetActiveObjects(selfCollectObjects, thisUser);
    }

    /// <summary>
    /// Changes the display.
    /// </summary>
    /// <param name="type">Type.</param>
    private void ChangeDisplay(DisplayType? type)
	{
		if( type != null )
		{
			switch( type.Value )
			{
            case DisplayType.User:
				OpenWnd( userDetail );
				CloseWnd( charactersDetail );
				break;

            case DisplayType.Characters:
				charactersDetail.RequestOpen(SelectUserID, SelectUserName);
				CloseWnd( userDetail );
				break;
			}
		}
		// 表示が無い状態では、閉じる。
		else
		{
			CloseWnd( charactersDetail );
			CloseWnd( userDetail );
		}
	}

	private void SetActiveObjects(GameObject[] objects, bool active)
	{
		// Null arrays and null entries are skipped.
		if (objects == null)
		{
			return;
		}

		int collectObjectCount = objects.Length;
		for (int i = 0; i < collectObjectCount; ++i)
		{
			if (objects[i] != null)
			{
				objects[i].SetActive(active);
			}
		}
	}

	/// <summary>
	/// クローズボタンイベント
	/// </summary>
    private void OnClose(GameObject gameobject)
	{
		Close();
	}
	
	/// <summary>
	/// ユーザー情報へ遷移します。
	/// </summary>
    private void OnUserInfoOpen(GameObject gameobject)
	{
		ChangeDisplay(DisplayType.User);
	}

	/// <summary>
	/// キャラクター一覧へ遷移します。
	/// </summary>
    private void OnCharactersInfoOpen(GameObject gameobject)
	{
		ChangeDisplay(DisplayType.Characters);
	}

    private void OnFriendWarp()
    {
        Griffon.Models.FriendListModel.WarpInToUser(SelectUserID);
    }

    private void OnFriendRemove()
    {
        // The string-table entry is a format string with the user name as {0}. On OK a removal
        // request is sent. The request callback and Cancel both do nothing.
        var format = StringTableHelper.GetStringData(79u, 1004u);
        var msg = string.Format(format, SelectUserName);
        CommonDialog.Open_OkCancel(msg, 
            () => 
            {
                Griffon.Models.FriendListModel.Get().RequestRemoveFriend
                    (SelectUserID, () => { });
            },
            () => { }
        );
    }

    private void OnCreateMail()
    {
		// The mail composer's recipient list is cleared first, so this user is its only recipient.
		WindowManager.PerformedToCreateAndWindow<UICreateMail>(
			(window) => 
			{
				window.ClearUserList ();
				window.SetUser(SelectUserID, SelectUserName);
				OpenWnd(window);
			}, 
			Window.WindowIndex.SimpleCreateMail);

    }

    private void OnFriendRequest()
    {
        // Same confirm flow as OnFriendRemove, but with a different message entry, and OK sends a
        // friend request.
        var format = StringTableHelper.GetStringData(79u, 1003u);
        var msg = string.Format(format, SelectUserName);
        CommonDialog.Open_OkCancel(msg,
            () => 
            {
                Griffon.Models.FriendListModel.Get().RequestFriend
                    (SelectUserID, () => { });
            },
            () => { }
        );
	}

	private void OnBtnGuildDetail()
	{
		// Uses the guild id saved by UpdateInfo, so it refers to the guild of the last fetched
		// profile.
		WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>(
			(wnd) => { wnd.Request(SelectUserGuildID, null); },
			Window.WindowIndex.GuildInfoOfOther);
	}
}
