/*
 * Shows the newest chat message in a battle log window for a set time, passing each message
 * through the current filter. It listens to the standby-room ChatLogModel from Start until
 * OnDestroy, and hides itself when BtlUIMain reports a battle result. Each new message replaces
 * the display enumerator, which Update advances by hand one step per frame.
 */
using Griffon.Models;
using UnityEngine;
using System.Collections;

/// <summary>
/// チャットレスポンス用のSC
/// </summary>
public class UIBtlChatLogRoot : GriffonBehaviour
{
	[SerializeField]
	private UILabel nameLabel;
	[SerializeField]
	private UILabel messageLabel;

	// チャットログ
	[SerializeField]
	private WindowBase chatLog;

	// チャットログ開くボタン
	[SerializeField]
	private GameButton chatLogOpenButton;

	// チャット表示用Coroutine
	private IEnumerator chatDisplay = null;

	// フィルター
	StandbyRoomChatFilter.Filter chatFilter = StandbyRoomChatFilter.Filter.None;

	[SerializeField]
	private float ChatDisplayTime = 4.0f;

	//========================================================================
	// 機能

	///<summary>
	/// 初期化
	///</summary>
	void Awake()
	{
		// With no BtlUIMain instance, nothing is subscribed and the object never hides on a
		// result.
		BtlUIMain btlMain = MonoInstance<BtlUIMain>.GetInstance();

		if (btlMain != null) {
			// 勝敗が決まった後に閉じる
			btlMain.notify_result_start += this.notify_result_start;
		}
	}

	///<summary>
	/// はじめ
	///</summary>
	void Start()
	{
		ChatLogModel chatLogModel = Griffon.Models.ChatLogModel.GetStandbyRoomChat();
		// チャット メッセージ通知
		chatLogModel.OnSpeech += this.OnSpeech;
		// シャウト通知
		chatLogModel.OnShout += this.OnShout;

		// チャットログを閉じておく
		chatLog.gameObject.SetActive(false);
		chatLogOpenButton.gameObject.SetActive(true);
	}

	///<summary>
	/// 破棄
	///</summary>
	void OnDestroy()
	{
		ChatLogModel chatLogModel = Griffon.Models.ChatLogModel.GetStandbyRoomChat();
		// チャット メッセージ通知
		chatLogModel.OnSpeech -= this.OnSpeech;
		// シャウト通知
		chatLogModel.OnShout -= this.OnShout;

		BtlUIMain btlMain = MonoInstance<BtlUIMain>.GetInstance();

		if (btlMain != null) {
			// 勝敗が決まった後に閉じる
			btlMain.notify_result_start -= this.notify_result_start;
		}
	}

	/// <summary>
	/// 最新のチャットログを返す
	/// </summary>
	/// <returns> 最新のチャットログを返す </returns>
	private ChatLogModelInfo GetNewestChatLog()
	{
		ChatLogModel chatLogModel = Griffon.Models.ChatLogModel.GetStandbyRoomChat();
		var chatList =  chatLogModel.ChatRoomMessageList;

		// システムメッセージは無視
		for (int nowFirst = chatList.Count - 1; nowFirst >= 0 ;nowFirst--)
		{
			// The list is walked back from its end, so the first message that passes the filter is
			// the newest; an empty or fully filtered list gives null.
			ChatLogModelInfo chatInfo = chatList[nowFirst];
			if (IsShieldedChat(chatInfo) == false)
			{
				return chatInfo;
			}
		}
		return null;
	}

	/// <summary>
	///  チャットメッセージ通知
	/// </summary>
	private void OnSpeech(ChatLogModelInfo chatInfo)
	{
		if (IsShieldedChat(chatInfo) == true) return;
		// Replacing the enumerator abandons any display in progress, including its pending Close,
		// and the new display restarts the timer in the window that is already open.
		this.chatDisplay = ShowChatMessage(chatInfo);
	}

	/// <summary>
	/// シャウト通知
	/// </summary>
	private void OnShout()
	{
		// The shout event carries no message, so the newest visible one is looked up.
		var chatInfo = GetNewestChatLog();
		if (chatInfo == null || IsShieldedChat(chatInfo) == true) return;
		this.chatDisplay = ShowChatMessage(chatInfo);
	}

	/// <summary>
	/// チャットログが現在のフィルタに対して、フィルタリングされるかを返す
	/// </summary>
	/// <param name="info">チャットログ情報</param>
	/// <returns>フィルタリングされる場合true</returns>
	private bool IsShieldedChat(ChatLogModelInfo info)
	{
		// System メッセージは無視
		if (ChatLogModelInfo.MessageKind.System == info.GetKind())
		{
			return true;
		}

		// 全体表示ならスルー
		if (this.chatFilter == StandbyRoomChatFilter.Filter.None)
		{
			return false;
		}

		// ランダムシャウト
		if (this.chatFilter == StandbyRoomChatFilter.Filter.Room &&
			info.GetKind() == ChatLogModelInfo.MessageKind.Shout)
		{
			// The Room filter hides shouts and the Shout filter hides speech; any other pairing
			// falls through and is shown.
			return true;
		}

		// ルームシャウト
		if (this.chatFilter == StandbyRoomChatFilter.Filter.Shout &&
			info.GetKind() == ChatLogModelInfo.MessageKind.Speech)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		// Because the enumerator is driven here rather than by StartCoroutine, a new message can
		// swap it out. It advances only while this object is active, and its first step runs on
		// the next Update.
		if (this.chatDisplay != null && this.chatDisplay.MoveNext() == false)
		{
			this.chatDisplay = null;
		}
	}

	/// <summary>
	/// チャットログ設定
	/// </summary>
	/// <param name="chatInfo">チャット情報</param>
	private void SetChatLog(ChatLogModelInfo chatInfo)
	{
		if (chatInfo != null)
		{
			this.nameLabel.text = chatInfo.GetNickName();
			this.messageLabel.text = chatInfo.Message;
		}
		else
		{
			this.nameLabel.text = string.Empty;
			this.messageLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// しばらくチャットメッセージを表示する
	/// </summary>
	/// <param name="chatInfo">チャット情報</param>
	private IEnumerator ShowChatMessage(ChatLogModelInfo chatInfo)
	{
		SetChatLog(chatInfo);

		if(this.chatLog.IsOpen() == false)
		{
			this.chatLog.Open();
		}
		// チャットログボタンを隠す
		ShowChatOpenButton(false);

		// 表示時間分待つ
		float waitTime = this.ChatDisplayTime;
		// Counts down by frame time and runs on through zero. Example: 4.0 seconds at a deltaTime
		// of 0.5 takes nine frames and ends at -0.5.
		while (waitTime >= 0.0f)
		{
			waitTime -= Time.deltaTime;
			yield return null;
		}

		// チャットログ ボタンを見せる
		this.ShowChatOpenButton(true);
		// ウィンドウを閉じる
		this.chatLog.Close();
		// ウィンドウが完全に閉じるのを待つ
		while (this.chatLog.IsOpen()) { yield return null; }

		// Labels are cleared only after the window reports closed.
		SetChatLog(null);
	}

	/// <summary>
	/// チャットフィルタ切り替えボタンが通知したときに呼ばれる
	/// </summary>
	/// <param name="filter">フィルタ状態</param>
	public void OnFilterSwitch(StandbyRoomChatFilter.Filter filter)
	{
		if (this.chatFilter != filter)
		{
			this.chatFilter = filter;
			// Only the labels change; the window is not opened here.
			SetNewestChatLog();
		}
	}

	/// <summary>
	/// 現在のフィルタでの、最新のチャットを表示状態にする
	/// </summary>
	private void SetNewestChatLog()
	{
		SetChatLog(GetNewestChatLog());
	}

	/// <summary>
	/// チャットログ開く
	/// </summary>
	private void OnChatLogOpen()
	{
		if(this.chatLog.IsOpen() == false)
		{
			this.SetNewestChatLog();
			this.chatLog.Open();
			// チャットログボタンを隠す
			ShowChatOpenButton(false);
		}
	}

	/// <summary>
	/// チャットログ閉じる
	/// </summary>
	private void OnChatLogClose()
	{

		if (this.chatLog.IsOpen() == true)
		{
			this.chatLog.Close();
			// チャットログボタンを出す
			ShowChatOpenButton(true);
		}
	}

	/// <summary>
	/// 勝敗決定通知を受け取った
	/// </summary>
	void  notify_result_start(string result)
	{
		// Deactivation also stops Update, so any display in progress is left where it stands.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// チャットオープンボタンを表示するか
	/// </summary>
	/// <param name="isShow">true:表示 false:非表示</param>
	void ShowChatOpenButton(bool isShow)
	{
		this.chatLogOpenButton.gameObject.SetActive(isShow);
	}
} // UIBtlChatLogRoot
