/*
 * Drives the mail composition window: it collects recipients into a SortedList keyed by user id,
 * edits a subject and body, and sends them through MailModel. Recipients come from a reply target
 * in Open, or from guild or friend pickers that hand back a whole list which replaces the field.
 * Sending goes through OnDecision or OnDecisionAtSystem, then the web-error-word check in
 * DecisionMail, then SendMail or SendSystemMail, which filter NG words before calling MailModel. A
 * success dialog resets the inputs and, when isSimple is set, closes the window. NotifyClose asks
 * for confirmation before discarding any entered recipients or text.
 */
using Griffon;
using Griffon.Models;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// メール作成画面
/// </summary>
public class UICreateMail : WindowBase
{
	/// <summary>
	/// 宛先
	/// </summary>
	[SerializeField]
	private UILabel destinationLabel;

	/// <summary>
	/// 件名
	/// </summary>
	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UIInput titleInput;

	/// <summary>
	/// 本文
	/// </summary>
	[SerializeField]
	private UILabel textLabel;
	[SerializeField]
	private UIInput textInput;

	/// <summary>
	/// 返信先メールID.
	/// </summary>
	public int? ReplyMailID { get; set; }

	/// <summary>
	/// 簡易メール送信かどうか.
	/// </summary>
	[SerializeField]
	private bool isSimple;

	/// <summary>
	/// メール送付先リスト
	/// </summary>
	SortedList<int, SelectUserInfo> DestinationUserList = new SortedList<int, SelectUserInfo>();

	/// <summary>
	/// 開く
	/// </summary>
	public override void Open()
	{
		// The enter event is raised before base.Open, and Close raises the matching exit event
		// after base.Close.
		EventTriggerExtensions.Event_Mail_Enter_CreateMail(new EventTrigger());

		base.Open();

		titleLabel.text = StringTableHelper.GetStringData(67, 20u);
		textLabel.text = StringTableHelper.GetStringData(67, 21u);
		// Title and body are emptied on every open.
		titleInput.text = string.Empty;
		textInput.text = string.Empty;

		// For a reply, an official sender shows a fixed label and adds no recipient. A user sender
		// becomes an added recipient. A mail that is not found, or has no sender id, leaves the
		// destination untouched.
		if (ReplyMailID.HasValue)
		{
			var info = MailModel.Get().FindReceivedMailInfo(ReplyMailID.Value);
			if (info != null)
			{
				if (info.IsOfficial)
				{
					destinationLabel.text = StringTableHelper.GetStringData(67, 44u);
				}
				else if (info.SenderUserId.HasValue)
				{
					SetUser(info.SenderUserId.Value, info.SenderName);
				}
			}
		}
	}

	/// <summary>
	/// リスト削除
	/// </summary>
	public void ClearUserList()
	{
		// The placeholder text is written before clearing and the label is not rebuilt afterwards,
		// so the placeholder stays showing.
		this.destinationLabel.text = StringTableHelper.GetStringData(67, 26u);

		DestinationUserList.Clear();
	}

	public void SetUser(int id, string name)
	{
		var info = new SelectUserInfo();
		info.UserID = id;
		info.UserName = name;

		// SortedList.Add throws ArgumentException if this id is already a recipient; otherwise the
		// label is rebuilt from the whole list.
		DestinationUserList.Add(id, info);

		this.UpdateDestinationUserList(DestinationUserList);
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// Clearing the reply id means the next Open starts as a fresh mail unless the caller sets
		// it again.
		ReplyMailID = null;
		base.Close();

		EventTriggerExtensions.Event_Mail_Exit_CreateMail(new EventTrigger());
	}

	/// <summary>
	/// メール送信要求
	/// </summary>
	void OnDecision(GameObject gameobject)
	{
		// Regular mail needs at least one recipient; with none, only an OK dialog is shown and
		// nothing is sent.
		if (DestinationUserList.Keys.Count != 0)
		{
			DecisionMail(() => SendMail());
		}
		else
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(67, 1004u),null);
		}
	}

	private void OnDecisionAtSystem()
	{
		// System mail skips the recipient check; SendSystemMail itself requires ReplyMailID.
		DecisionMail(() => SendSystemMail());
	}

	private void DecisionMail(System.Action SendFunc)
	{
		// If either field holds a web error word, the user confirms first: OK rewrites both fields
		// and then sends, while Cancel does nothing. Without such words the send runs at once.
		if(NgwordTableHelper.CheckWebErrorWord(titleInput.text) || NgwordTableHelper.CheckWebErrorWord(textInput.text))
		{
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(100, 105), 
				()=>{
						titleInput.text = NgwordTableHelper.AnalysisWebErrorWord(titleInput.text);
						textInput.text = NgwordTableHelper.AnalysisWebErrorWord(textInput.text);
						SendFunc();
					},
				()=>{
					}
				);
		}
		else
		{
			SendFunc();
		}
	}

	private void SendMail()
	{
		// NG words are replaced in the visible fields before sending, so the user sees the same
		// filtered text that is sent.
		titleInput.text = NgwordTableHelper.AnalysisNGWord(titleInput.text);
		textInput.text = NgwordTableHelper.AnalysisNGWord((textInput.text));	

		// Passes the recipient ids, subject, body, five null arguments and the reply id. The final
		// lambda runs when the model reports completion and shows the success dialog.
		MailModel.Get().SendMail(
			this.GetDestinationUsers(),
			titleInput.text,
			textInput.text,
			null,
			null,
			null,
			null,
			null,
			this.ReplyMailID,
			() =>
			{
				CommonDialog.Open_Ok(StringTableHelper.GetStringData(67, 1007u), (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
				{
					// Closing the success dialog clears recipients and text, and a simple-mode
					// window also closes itself.
					InputReset();
					WindowBase.CloseWnd(dialog);

					if (isSimple)
					{
						Close();
					}                   
                }
				);
			});

	}

	private void SendSystemMail()
	{
		// Without a reply target there is nothing to answer, so it returns without any feedback.
		if (this.ReplyMailID == null)
		{
			return;
		}

		titleInput.text = NgwordTableHelper.AnalysisNGWord(titleInput.text);
		textInput.text = NgwordTableHelper.AnalysisNGWord((textInput.text));

		MailModel.Get().SendSystemMail(
			titleInput.text,
			textInput.text,
			this.ReplyMailID.Value,
			() =>
			{
				CommonDialog.Open_Ok(StringTableHelper.GetStringData(67, 1007u), (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
				{
					InputReset();
					WindowBase.CloseWnd(dialog);
					if (isSimple)
					{
						Close();
					}
				}
				);
			});
	}

	/// <summary>
	/// 送付先ユーザーID取得
	/// </summary>
	/// <returns></returns>
	List<int> GetDestinationUsers()
	{
		// A new list of the keys, in ascending user id order because the source is a SortedList.
		var list = new List<int>(DestinationUserList.Keys);

		return list;
	}

	/// <summary>
	/// 送付先を加える
	/// </summary>
	void OnDestinationSelect(GameObject gameobject)
	{
		// Opens the picker that chooses guild or friend as the source; each choice closes the
		// picker and fetches members.
		WindowManager.PerformedToCreateAndWindow<UIDestinationSelection>(wnd =>
		{
			wnd.Clear();
			wnd.OnSelectGuild = OnDestinationGuild;
			wnd.OnSelectFriend = OnDestinationFriend;
			wnd.Title = StringTableHelper.GetStringData(67, 30u);
			WindowBase.OpenWnd(wnd);
		}, Window.WindowIndex.DestinationSelection);
	}

	/// <summary>
	/// ギルドメンバーを加える
	/// </summary>
	void OnDestinationGuild()
	{
		WindowManager.Close(Window.WindowIndex.DestinationSelection);

		var model = UserInfoModel.GetGuildMemberInfo();

		// Members are fetched asynchronously, and the user list opens only when the request
		// callback fires.
		model.Request(() => OpenGuildUserList(model.GetGuildMemberInfoList(true)));
	}

	void OpenGuildUserList(List<MemberInfoModel> list)
	{
		WindowManager.PerformedToCreateAndWindow<UICommonMultipleUsersList>(window =>
		{
			window.OnDecisionOfUsers = obj =>
			{
				UpdateDestinationUserList(obj);
			
				WindowBase.CloseWnd(window);
			};
			window.Title = StringTableHelper.GetStringData(67, 27u);
			// The current recipients are passed in along with the members. The decision callback
			// hands back a list that replaces them.
			window.RequestOpen(list, DestinationUserList);
		}, Window.WindowIndex.CommonMultipleUsersList);
	}

	/// <summary>
	/// フレンドユーザーを加える
	/// </summary>
	void OnDestinationFriend()
	{
		WindowManager.Close(Window.WindowIndex.DestinationSelection);

		var model = FriendListModel.Get();

		model.Request((FriendListModel obj) => OpenFriendUserList(obj.GetMemberInfoList()));
	}

	void OpenFriendUserList(List<MemberInfoModel> list)
	{
		WindowManager.PerformedToCreateAndWindow<UICommonMultipleUsersList>(window =>
		{
			window.OnDecisionOfUsers = obj =>
			{
				UpdateDestinationUserList(obj);

				WindowBase.CloseWnd(window);
			};
			window.Title = StringTableHelper.GetStringData(67, 28u);
			window.RequestOpen(list, DestinationUserList);
		}, Window.WindowIndex.CommonMultipleUsersList);
	}

	void UpdateDestinationUserList(SortedList<int, SelectUserInfo> user_list)
	{
		// Stores the given instance itself, not a copy, then rebuilds the label.
		this.DestinationUserList = user_list;

		this.UpdateDestinationUserList();
	}

	void UpdateDestinationUserList()
    {
		StringBuilder builder = new StringBuilder();

		int i = 0;
		foreach (KeyValuePair<int, SelectUserInfo> pair in DestinationUserList)
		{
			// The post-increment puts a comma before every name but the first. For ids 7 "B" and 3
			// "A" the label reads "A,B", since keys sort ascending.
			if (0 < i++)
			{
				builder.Append(",");
			}

			builder.Append(pair.Value.UserName);
		}

		this.destinationLabel.text = builder.ToString();
	}

	void InputReset()
	{
		this.destinationLabel.text = StringTableHelper.GetStringData(67, 26u);
		// Replaces the recipients with a new empty list, so the rebuilt label has no names.
		this.UpdateDestinationUserList(new SortedList<int, SelectUserInfo>());
		this.titleInput.text = string.Empty;
		this.textInput.text = string.Empty;
	}

	bool IsInput()
	{
		// Any recipient, subject or body counts as unsent input.
		if (DestinationUserList.Count != 0)
		{
			return true;
		}

		if (!string.IsNullOrEmpty(titleInput.text))
		{
			return true;
		}

		if (!string.IsNullOrEmpty(textInput.text))
		{
			return true;
		}

		return false;
	}

	void OnSubmitText()
	{
		// Submitting a field filters its NG words right away, before any send.
		textInput.text = NgwordTableHelper.AnalysisNGWord((textInput.text));
	}

	void OnSubmitTitle()
	{
		titleInput.text = NgwordTableHelper.AnalysisNGWord((titleInput.text));
	}

    /// <summary>
    /// 閉じる際に呼ばれる → case:文字を入力した状態で閉じる時
    /// </summary>
	public void NotifyClose(System.Action OnComplete)
	{
		// With input present, OK in a confirm dialog runs OnComplete and Cancel keeps the window.
		// Without input, OnComplete runs at once. A null OnComplete is skipped either way.
		if (IsInput())
		{
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(67, 1005u), () => 
			{  
				if (OnComplete != null)
				{
					OnComplete();
				}
			}, null);
		}
		else
		{
			if (OnComplete != null)
			{
				OnComplete();
			}
		}
	}

	void OnBtnClose()
	{
		Close();
	}
}
