/*
 * Runs a scripted character drama that asks the player three survey questions (age, play style and
 * active time), helps them pick an alliance or a guild, and then sends the answers and a join
 * request. JoinGuild sets OnAnalysisProcess on the drama window, and scenario words such as
 * "/enquete_age" then start the matching coroutine. Each question coroutine fills the question
 * board through CreateQuestion, sets answerType, and waits until OnSelectListItem stores the
 * choice and clears answerType. The search, recommendation and random coroutines set SelectGuildID
 * or SelectAllianceCode, which RequestJoin later reads. JoinGuild closes the window once all three
 * answers exist, the user is in a guild and the drama window has closed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.NewResources;

/// <summary>
/// ギルドアンケートのウィンドウクラス.
/// </summary>
public class UIGuildQuestionnaire : WindowBase
{
	#region SerializeField

	/// <summary>
	/// Option buttons are reused from one question to the next. CreateQuestion adds buttons when a
	/// question has more options than there are buttons, and nothing removes them.
	/// </summary>
	[SerializeField]
	private List<UICommonSelectListButton> itemList;

	[SerializeField]
	private UILineUp lineUp;

	[SerializeField]
	private UIDraggablePanel dragPanel;

	[SerializeField]
	private UILabel questionLabel;

	/// <summary>
	/// The question board is opened while a question waits for an answer. OnSelectListItem and
	/// Close close it again.
	/// </summary>
	[SerializeField]
	private WindowBase questionBoard;

	[SerializeField]
	private UIInput searchNameInput;

	/// <summary>
	/// The name-entry window for a guild search. OnSearch swaps it for searchGuildList when a
	/// search finds guilds.
	/// </summary>
	[SerializeField]
	private WindowBase searchGuild;

	[SerializeField]
	private UIGuildFindGuildList searchGuildList;

	#endregion SerializeField


	/// アンケートで選んだ年齢
	private ENQUETE_AGE? EnqueteAge { get; set; }
	/// アンケートの選択状況
	private ENQUETE_PLAY_STYLE? EnqueteStyle { get; set; }
	/// アンケートの活動時間
	private ENQUETE_TIME_ZONE? EnqueteTime { get; set; }


	/// 選択しているグループ
	private int? SelectAllianceCode { get; set; }
	/// 選択している団ID
	public int? SelectGuildID { get; set; }


	/// <summary>
	/// キャラクターの回答バージョン.
	/// </summary>
	private AnswerType? answerType = null;
	/// <summary>
	/// 検索がキャンセルされたかどうか
	/// </summary>
	private bool SearchCancel { get; set; }


	// 開く
	public override void Open()
	{
		// Hides the sub-windows so that a new run starts with none of them showing.
		base.Open();

		questionBoard.gameObject.SetActive(false);
		searchGuild.gameObject.SetActive(false);
		searchGuildList.gameObject.SetActive(false);
	}


	// 開かれた
	protected override void Opened()
	{
		base.Opened();

		// Starts the whole join flow only after opening has finished.
		StartCoroutine("JoinGuild");
	}


	// 閉じる
	public override void Close()
	{
		base.Close();

		// Closes the board as well, in case the window is closed in the middle of a question.
		WindowBase.CloseWnd(questionBoard);
	}




	/// <summary>
	/// キャラクターの発言処理.
	/// </summary>
	/// <param name="word">トリガー扱いのシナリオ上の言葉</param>
	/// <param name="ui">UIキャラクタードラマクラス</param>
	/// <returns>trueなら、重複して呼ばれない。falseなら、重複して呼ばれる</returns>
	private bool OnAnalysisProcess(string word, UICharacterDrama ui)
	{
		// Commands are matched by prefix, so a word like "/enquete_age" still matches when text
		// follows it. Each recognised command either starts one coroutine or sets state, and does
		// nothing more.
		if (word.StartsWith("/enquete_age"))
		{
			// 質問する年齢の初期化。
			StartCoroutine(QuestionEnqueteAge());
			return true;
		}
		else if (word.StartsWith("/enquete_style"))
		{
			// プレイスタイルの質問
			StartCoroutine(QuestionEnqueteStyle());
			return true;
		}
		else if (word.StartsWith("/enquete_time"))
		{
			// 活動時間の質問
			StartCoroutine(QuestionEnqueteTime());
			return true;
		}
		else if (word.StartsWith("/request_join"))
		{
			// ギルドリクエスト
			StartCoroutine(RequestJoin());
			return true;
		}
		else if (word.StartsWith("/search_guild"))
		{
			// 団を検索
			StartCoroutine(RequestSearchGuild());
			return true;
		}
		else if (word.StartsWith("/recommended_guild"))
		{
			// おすすめの団
			StartCoroutine(RecommendedGuild());
			return true;
		}
		else if (word.StartsWith("/random_alliance"))
		{
			// グループをランダムで選定する。
			StartCoroutine(RandomAlliance());
			return true;
		}
		else if (word.StartsWith("/default_enquete"))
		{
			// デフォルトのアンケート解答
			EnqueteAge = ENQUETE_AGE.age_20;
			EnqueteStyle = ENQUETE_PLAY_STYLE.style_1;
			EnqueteTime = ENQUETE_TIME_ZONE.time_zone_1;

			return true;
		}

		return false;
	}


	/// <summary>
	/// ギルドに参加する。
	/// </summary>
	private IEnumerator JoinGuild()
	{
		// Clears the answers and choices from any earlier run. Without this, leftover values would
		// let the wait loops below pass at once.
		this.EnqueteAge = null;
		this.EnqueteStyle = null;
		this.EnqueteTime = null;

		this.SelectGuildID = null;
		this.SelectAllianceCode = null;

		var drama_wnd = default(UICharacterDrama);

		// 最初はおほほ会长のドラマ。
		CharacterDramaAction((UICharacterDrama wnd) => {
			// Kept so the loops below can poll this window. The creation callback may run after
			// this method has moved on.
			drama_wnd = wnd;
			drama_wnd.OnAnalysisProcess = OnAnalysisProcess;
			// Starts scenario entry 100. Scenario words in it reach OnAnalysisProcess, which
			// starts the question and join coroutines.
			drama_wnd.Request(CharacterDramaConstants.JoinGuild, 100);
		});
		// Waits for the creation callback to hand over the drama window.
		while(null == drama_wnd)
		{
			yield return null;
		}

		while(true)
		{
			// Checks the answers one at a time and waits a frame whenever one is missing. It moves
			// on only when age, style and time are all set.
			if(null == this.EnqueteAge){ yield return null; continue; }
			if(null == this.EnqueteStyle){ yield return null; continue; }
			if(null == this.EnqueteTime){ yield return null; continue; }
			break;
		}

		var user_info = Griffon.Models.UserInfoModel.Get();
		// Depends on the server-side join that RequestJoin starts, so this loop can wait for many
		// frames.
		while(!user_info.IsJoinedGuild())
		{
			yield return null;
		}

		// Waits for the dialogue to finish before closing this window.
		while(drama_wnd.IsOpen()){ yield return null; }
		this.Close();
	}


	/// <summary>
	/// キャラクタードラマのウィンドウのアクション.<br />
	/// ウィンドウを開いていなかったら、まず開いて
	/// それから処理を始める。
	/// </summary>
	/// <param name="action">ウィンドウを使った処理。</param>
	private void CharacterDramaAction(Action<UICharacterDrama> action)
	{
		// Creates the drama window if needed, then passes it to the action.
		WindowManager.PerformedToCreateAndWindow<UICharacterDrama>((UICharacterDrama wnd) => {
			action(wnd);
		}, Window.WindowIndex.CharacterDrama);
	}


	/// <summary>
	/// 年齢の質問。
	/// </summary>
	/// <returns>コルーチン</returns>
	IEnumerator QuestionEnqueteAge()
	{
		// 質問部分の初期化。
		var list_param = new List<ListParam>() {
			new ListParam(
				StringTableHelper.GetStringData(new GriffonData.StringData(58, 2033))
				, (int)ENQUETE_AGE.age_20),
			new ListParam(
				StringTableHelper.GetStringData(new GriffonData.StringData(58, 2034))
				, (int)ENQUETE_AGE.age_30),
			new ListParam(
				StringTableHelper.GetStringData(new GriffonData.StringData(58, 2035))
				, (int)ENQUETE_AGE.age_40),
			new ListParam(
				StringTableHelper.GetStringData(new GriffonData.StringData(58, 2036))
				, (int)ENQUETE_AGE.age_50),
		};
		// The title is blank. Each option carries its display text and its ENQUETE_AGE value as
		// Index, which OnSelectListItem casts back.
		CreateQuestion(string.Empty, list_param);

		// 固定値の質問。
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 300, OnAnalysisProcess, (UICharacterDrama wnd) => {
			// Pauses the drama window so the scenario waits while the board is shown.
			wnd.IsPause = true;
		}));

		// ボードに回答を渡す
		WindowBase.OpenWnd(questionBoard);

		// 質問ボードを表示。
		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 301, OnAnalysisProcess);

		// answerType is set only after this frame. Until then OnSelectListItem ignores taps.
		yield return null;

		// 回答待ち
		this.answerType = AnswerType.EnqueteAge;

		// OnSelectListItem sets answerType to null after storing the age, which ends this loop.
		while(this.answerType == AnswerType.EnqueteAge)
		{
			yield return null;
		}

		// ドラマ再開。
		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 302, (word, ui) => {
			// Unpauses the drama and sets SkipOnce for each word before passing it on to the
			// normal handler.
			ui.IsPause = false;
			ui.SkipOnce = true;
			return OnAnalysisProcess(word, ui);
		});
	}


	/// <summary>
	/// アンケート回答のプレイスタイルの質問
	/// </summary>
	IEnumerator QuestionEnqueteStyle()
	{
		// Follows the same steps as the age question, with ENQUETE_PLAY_STYLE values and scenario
		// entries 400, 401 and 410.
		var list_param = new List<ListParam>() {
			new ListParam(
				StringTableHelper.GetStringData(58, 2037)
				, (int)ENQUETE_PLAY_STYLE.style_1),
			new ListParam(
				StringTableHelper.GetStringData(58, 2038)
				, (int)ENQUETE_PLAY_STYLE.style_2),
			new ListParam(
				StringTableHelper.GetStringData(58, 2039)
				, (int)ENQUETE_PLAY_STYLE.style_3),
			new ListParam(
				StringTableHelper.GetStringData(58, 2040)
				, (int)ENQUETE_PLAY_STYLE.style_4),
		};
		CreateQuestion(string.Empty, list_param);

		// 固定値の質問。
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 400, OnAnalysisProcess, (UICharacterDrama wnd) => {
			wnd.IsPause = true;
		}));
		// ボードに回答を渡す
		WindowBase.OpenWnd(questionBoard);

		// ドラマスタート。
		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 401, OnAnalysisProcess);

		yield return null;

		// 回答待ち
		this.answerType = AnswerType.EnqueteStyle;

		while(this.answerType == AnswerType.EnqueteStyle)
		{
			yield return null;
		}

		// Continues the scenario once the style has been stored.
		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 410, OnAnalysisProcess);
	}


	/// <summary>
	/// アンケートの活動時間の質問。
	/// </summary>
	IEnumerator QuestionEnqueteTime()
	{
		// Follows the same steps as the age question, with ENQUETE_TIME_ZONE values and scenario
		// entries 500, 501 and 510.
		var list_param = new List<ListParam>() {
			new ListParam(
				StringTableHelper.GetStringData(58, 2041)
				, (int)ENQUETE_TIME_ZONE.time_zone_1),
			new ListParam(
				StringTableHelper.GetStringData(58, 2042)
				, (int)ENQUETE_TIME_ZONE.time_zone_2),
			new ListParam(
				StringTableHelper.GetStringData(58, 2043)
				, (int)ENQUETE_TIME_ZONE.time_zone_3),
			new ListParam(StringTableHelper.GetStringData(58, 2044)
				, (int)ENQUETE_TIME_ZONE.time_zone_4),
		};
		CreateQuestion(string.Empty, list_param);

		// 固定値の質問。
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 500, OnAnalysisProcess, (UICharacterDrama wnd) => {
			wnd.IsPause = true;
		}));
		// ボードに回答を渡す
		WindowBase.OpenWnd(questionBoard);

		// ドラマスタート。
		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 501, OnAnalysisProcess);

		yield return null;

		// 回答待ち
		this.answerType = AnswerType.EnqueteTime;
		while(this.answerType == AnswerType.EnqueteTime)
		{
			yield return null;
		}

		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 510, OnAnalysisProcess);
	}


	/// <summary>
	/// おすすめの団
	/// </summary>
	private IEnumerator RecommendedGuild()
	{
		// 選択してくださいから始まる。
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 109, OnAnalysisProcess, null));

		// 団の選択ウィンドウを表示する。
		UISelectTowerGuild select_wnd = null;
		// Creates and opens the tower-guild selection window. The loop below waits first for it to
		// exist and then for it to close.
		WindowManager.PerformedToCreateAndWindow<UISelectTowerGuild>(
			(UISelectTowerGuild wnd) => {
				select_wnd = wnd;
				select_wnd.Open();
		}, Window.WindowIndex.SelectTowerGuild);
		// The null check comes first because the creation callback may not have run yet.
		while(null == select_wnd || select_wnd.IsOpen())
		{
			yield return null;
		}
		// 選んでいるグループを保存しておく。
		this.SelectAllianceCode = select_wnd.SelectAllianceCode;

		// ちょっと待ち
		yield return new WaitForSeconds(0.5f);

		// ドラマスタート
		switch(this.SelectAllianceCode.Value)
		{
		// Each alliance code has its own scenario entry: 1 plays 210, 2 plays 220 and 3 plays 230.
		// Any other code plays nothing.
		case 1:
			UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 210, OnAnalysisProcess);
			break;
		case 2:
			UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 220, OnAnalysisProcess);
			break;
		case 3:
			UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 230, OnAnalysisProcess);
			break;
		}
	}


	/// <summary>
	/// グループをランダムで選定する。
	/// </summary>
	private IEnumerator RandomAlliance()
	{
		// Picks a random entry from the alliance table. Its id becomes the alliance code that
		// RequestJoin sends.
		var list = DatabaseAsset.GetInstance().Database.AllianceTable;
		var randomItem = Griffon.Utility.GetRandomDictionaryItem(list);
		this.SelectAllianceCode = randomItem.Value.id;

		// For codes 1 to 3, plays two scenario entries one after the other, each waiting for the
		// last to finish. For example, code 2 plays 170 and then 171.
		switch(this.SelectAllianceCode.Value)
		{
		case 1:
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 160, OnAnalysisProcess, null));
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 161, OnAnalysisProcess, null));
			break;
		case 2:
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 170, OnAnalysisProcess, null));
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 171, OnAnalysisProcess, null));
			break;
		case 3:
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 180, OnAnalysisProcess, null));
			yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.JoinGuild, 181, OnAnalysisProcess, null));
			break;
		}
	}


	/// <summary>
	/// ギルド加入リクエスト
	/// </summary>
	IEnumerator RequestJoin()
	{
		// Filled in by the creation callback and paused, so the dialogue does not run on while the
		// requests below are waiting.
		var drama_wnd = default(UICharacterDrama);

		// まずはキャラクタードラマ
		// 一時停止にしておく。
		CharacterDramaAction((UICharacterDrama wnd) => {
			drama_wnd = wnd;
			drama_wnd.IsPause = true;
		});

		// When there is no guild info, the survey and the join request are both sent, in that
		// order. Otherwise nothing is sent and only the dialogue branch below runs.
		var guild_info = Griffon.Models.UserInfoModel.GetGuildInfo();
		// 初回だけアンケートだけ送る。選んだグループの加入団検索も入れて。
		if(null == guild_info)
		{
			var is_answer = false;
			// Needs all three answers. .Value throws if any of them is still null.
			Griffon.Models.UserInfoModel.AnswerEnquete(
				this.EnqueteAge.Value
				, this.EnqueteStyle.Value
				, this.EnqueteTime.Value
				, () => {
				is_answer = true;
			});
	
			// Waits for the survey reply before sending the join request.
			while(!is_answer){ yield return null; }

			var is_join_guild = false;
			// Both the alliance code and the guild id are passed as nullable values, so either one
			// may be absent.
			Griffon.Models.UserInfoModel.RequestJoinGuild(this.SelectAllianceCode, this.SelectGuildID, () => {
				is_join_guild = true;
			});

			// Waits for the join request to complete before the dialogue starts again.
			while(false == is_join_guild){ yield return null; }
		}

		// 動かす
		drama_wnd.IsPause = false;
		drama_wnd.SkipOnce = true;
		drama_wnd.OnAnalysisProcess = OnAnalysisProcess;

		// Chooses the reply entry. If the picked guild is the user's own GuildId, entry 510 plays.
		// If the guild is full, for example Population 30 of MaxPopulation 30, entry 520 plays.
		// Otherwise 530 plays, including when the guild model is null. With no guild picked, 600
		// plays when GuildPost is IN_THE_RECRUITING, and 500 plays otherwise.
		if(null != this.SelectGuildID)
		{
			// ギルド新規登録の申請。
			if(Griffon.Models.UserInfoModel.Get().GuildId == this.SelectGuildID.Value)
			{
				// 自分が登録申請した団
				drama_wnd.Request(CharacterDramaConstants.JoinGuild, 510);
			}
			else
			{
				var guild_model = Griffon.Models.GuildInfoModel.Get(this.SelectGuildID.Value);
				if(null != guild_model && guild_model.Population == guild_model.MaxPopulation)
				{
					// 団員枠満タンの団
					drama_wnd.Request(CharacterDramaConstants.JoinGuild, 520);
				}
				else
				{
					// まだ枠が余っている団
					drama_wnd.Request(CharacterDramaConstants.JoinGuild, 530);
				}
			}
		}
		else if(Griffon.Models.UserInfoModel.Get().GuildPost == GUILD_POST_TYPE.IN_THE_RECRUITING)
		{
			// すでに他に巣見申請をおくっていて
			// かつ受付中だったときのアレ
			drama_wnd.Request(CharacterDramaConstants.JoinGuild, 600);
		}
		else
		{
			drama_wnd.Request(CharacterDramaConstants.JoinGuild, 500);
		}
	}


	/// <summary>
	/// 団を検索する。
	/// </summary>
	IEnumerator RequestSearchGuild()
	{
		// Cleared at each search so a cancel or pick from an earlier search does not end this one at once.
		this.SearchCancel = false;
		this.SelectGuildID = null;

		// 名前を入力するウィンドウを開く。
		WindowBase.OpenWnd(searchGuild);
		// 選択されたときの処理
		searchGuildList.OnSelectGuild = (int ID, string name, int lv) => {
			// Asks the player to confirm the tapped guild. OK stores its ID, which ends the wait
			// below. Cancel leaves the search running.
			CommonDialog.Open_OkCancel(
				string.Format(
					StringTableHelper.GetStringData(58, 2030)
					, name)
				, () => {
				this.SelectGuildID = ID;
				// 項目を選択済みであることを記述する。
				WindowManager.Close(Window.WindowIndex.GuildInfoOfOther);
			}, () => {
				// 選択しなくていいとき
			});
		};

		// Waits briefly before the drama reacts with entry 103.
		yield return new WaitForSeconds(0.5f);

		UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 103, OnAnalysisProcess);

		// 入力し終わるまで待つ。
		while(!(this.SearchCancel || this.SelectGuildID.HasValue)){ yield return null; }

		// Both search windows close, whether the search was cancelled or a guild was picked.
		WindowBase.CloseWnd(searchGuild);
		WindowBase.CloseWnd(searchGuildList);
	
		if(this.SearchCancel)
		{
			// A cancel plays entry 106. A pick restarts RequestJoin as a new coroutine with
			// SelectGuildID set.
			UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 106, OnAnalysisProcess);
		}
		else
		{
			// 選択して見つけたようなので、
			// やりなおし
			StartCoroutine(RequestJoin());
		}

	}


	/// <summary>
	/// 質問内容を作成する
	/// </summary>
	/// <param name="question_title">質問のタイトル</param>
	/// <param name="questions">質問内容のリスト</param>
	private void CreateQuestion(string question_title, List<ListParam> questions)
	{
		// 質問のタイトルを作成する。
		this.questionLabel.text = question_title;

		// 質問内容を作成する。
		var item_num = questions.Count;
		// Works out how many buttons are missing. For example, 4 options and 2 existing buttons
		// means 2 are generated. With 0 or fewer missing, the existing buttons are filled at once.
		var new_create_count = item_num - this.itemList.Count;
		if(0 < new_create_count)
		{
			// Numbering for new buttons starts after the existing ones, at the current count plus
			// one, and the generator's per-item number is added to it.
			var index = itemList.Count + 1;
			ResourceUIGenerator.Add(this.gameObject).Setup(
				(GameObject arg1, int arg2) => {
					var index_item = arg1.GetComponent<UICommonSelectListButton>();
					index_item.Setup(this.dragPanel, index + arg2);

					UIUtility.ExecuteActionRecursively(arg1.transform
						, (Transform obj) => {
							// Gives each generated button, and everything under it, this window's
							// layer.
							obj.gameObject.layer = this.gameObject.layer;
						}
					);

					index_item.OnSelect += this.OnSelectListItem;

					this.itemList.Add(index_item);

					// New buttons start hidden. UpdateList opens only those it fills.
					arg1.SetActive(false);
				}
				, (string obj) => {
					// Runs after generation finishes, so the list includes the new buttons.
					this.UpdateList(questions);
				}
				, ResourceID.CommonSelectListButton
				, new_create_count
				, this.lineUp.gameObject);
		}
		else
		{
			this.UpdateList(questions);
		}
	}


	/// <summary>
	/// リストの更新
	/// </summary>
	/// <param name="questions">質問内容</param>
	private void UpdateList(List<ListParam> questions)
	{
		// Fills buttons in order and hides any left over. For example, 4 options on 6 buttons
		// opens 4 and hides 2.
		var i = 0;
		var list_count = this.itemList.Count;
		foreach(var question in questions)
		{
			if(list_count <= i)
			{
				// If there are more options than buttons, the extra options are dropped.
				break;
			}

			// 名前と番号を新規作成した項目ごとに記録していく。
			this.itemList[i].ButtonText = question.Text;
			this.itemList[i].Index = question.Index;

			WindowBase.OpenWnd(this.itemList[i]);

			i += 1;
		}

		for(; i < list_count; ++i)
		{
			this.itemList[i].gameObject.SetActive(false);
		}

		// Lays the buttons out again after their visibility has changed.
		this.lineUp.Reposition();
	}


	/// <summary>
	/// リストの項目を選択した時の処理
	/// </summary>
	/// <param name="item">選択された項目</param>
	private void OnSelectListItem(UIListItemBase item)
	{
		// Taps are ignored when no question is waiting for an answer.
		if(false == this.answerType.HasValue)
		{
			return;
		}

		var commonSelectListButton = item as UICommonSelectListButton;

		// 回答状況に応じて格納先を選択できるようにしておく
		switch(this.answerType.Value)
		{
		// The button's Index holds the enum value that CreateQuestion gave it, cast back to the
		// type of the current question.
		case AnswerType.EnqueteAge:     this.EnqueteAge   = (ENQUETE_AGE)commonSelectListButton.Index; break;
		case AnswerType.EnqueteStyle:   this.EnqueteStyle = (ENQUETE_PLAY_STYLE)commonSelectListButton.Index; break;
		case AnswerType.EnqueteTime:    this.EnqueteTime  = (ENQUETE_TIME_ZONE)commonSelectListButton.Index; break;
		}

		WindowBase.CloseWnd(this.questionBoard);

		// Clearing answerType ends the wait loop in the question coroutine and blocks further
		// taps.
		this.answerType = null;
	}


	/// <summary>
	/// 検索ボタン
	/// </summary>
	private void OnSearch(GameObject gameobject)
	{
		var name = this.searchNameInput.text;

		// An empty name does not trigger a search.
		if(string.IsNullOrEmpty(name))
		{
			return;
		}

		// 団名で検索。
		Griffon.Models.FindGuildModel.RequestFindGuild(0, 0, 0, null, name
		, (Griffon.Models.FindGuildModel obj) => {
			// When guilds are found, the list replaces the name input and entry 104 plays. When
			// none are found, the input stays open and entry 105 plays.
			if(0 != obj.Guilds.Count)
			{
				WindowBase.CloseWnd(this.searchGuild);
				WindowBase.OpenWnd(this.searchGuildList);

				// キャラクタードラマの動きと同期してスタート。
				UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 104, OnAnalysisProcess);
			}
			else
			{
				UICharacterDrama.Play(CharacterDramaConstants.JoinGuild, 105, OnAnalysisProcess);
			}
		});
	}


	/// <summary>
	/// 検索終わり。
	/// </summary>
	private void OnSearchCancel(GameObject gameobject)
	{
		// Ends the wait loop in RequestSearchGuild, which then closes the search windows.
		this.SearchCancel = true;
	}


	/// <summary>
	/// 名前を入力し終わったとき.
	/// </summary>
	private void OnSubmitSearchName()
	{
	}


	/// <summary>
	/// ギルドリストを閉じる。
	/// </summary>
	private void OnCloseGuildList(GameObject gameobject)
	{
		// Goes back from the result list to the name input so the player can search again.
		WindowBase.CloseWnd(this.searchGuildList);
		WindowBase.OpenWnd(this.searchGuild);
	}


	/// <summary>
	/// UIGridレイアウトで使う項目
	/// </summary>
	private class ListParam
	{
		/// <summary>
		/// Holds one option's label and the enum value it stands for.
		/// </summary>
		public ListParam(string text, int index)
		{
			this.Text = text;
			this.Index = index;
		}
		public string Text { get; set; }
		public int Index { get; set; }
	}


	/// <summary>
	/// 言葉をもらって応えるキャラクターの
	/// 表示バージョン
	/// </summary>
	private enum AnswerType
	{
		/// <summary>
		/// Shows which answer property a list selection is stored into.
		/// </summary>
		EnqueteAge		= 0,
		EnqueteStyle	= 1,
		EnqueteTime		= 2,
	}
}
