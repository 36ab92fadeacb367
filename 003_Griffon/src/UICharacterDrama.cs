/*
 * Runs a scripted character conversation: a drama is the set of rows of one drama ID that share an
 * index, played in order by DramaProcess with one UpdateState per row. AnalysisOnly rows hold
 * command text that UITextAnalysis splits into words and hands to AnalysisProcess, which sets
 * pause, filter, chain targets or local values, or queues a coroutine. Other rows update the two
 * characters and the description panel, then wait for a tap or a question answer. A jump to
 * another index starts a fresh DramaProcess. playUniqueID, bumped by every run and by Close, makes
 * the older loop stop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GriffonData;
using Griffon;
using Game.NewResources;

public class UICharacterDrama : WindowBase
{
	[SerializeField]
	GameObject colliderParent;

	[SerializeField]
	UICharacterDramaPart leftCharacter;

	[SerializeField]
	UICharacterDramaPart rightCharacter;

	[SerializeField]
	UISprite filterSprite;

	[SerializeField]
	GameObject pleaseTapObject;
	/// <summary>
	/// Starts true so that Open's assignment of false passes the change check in DispPleaseTap and
	/// really hides pleaseTapObject on the first open.
	/// </summary>
	bool dispPleaseTap = true;

	[SerializeField]
	GameObject productionSkipObject;

	/// <summary>
	/// The question list and description window are created on demand as children of this object;
	/// Close only hides them and Closed destroys them.
	/// </summary>
	UICommonSelectList questionAnswerWnd;
	List<CharacterDramaQuestionParam> questionList;
	UICharacterDramaDescription descrptionWnd;
	/// <summary>
	/// Null while a question row waits; OnCountListSelectItem fills it with the chosen drama index,
	/// which ends the wait in UpdateState.
	/// </summary>
	int? questionSelect = null;

	/// <summary>
	/// Drama ID and index of the run in progress; chain and question jumps reuse playingID, and
	/// question jumps compare against playingIndex.
	/// </summary>
	int playingID;
	int playingIndex;

	/// <summary>
	/// Incremented per DramaProcess run and on Close; a running loop compares its
	/// captured value to detect that it was superseded by a chain or by closing.
	/// </summary>
	int playUniqueID = 0;

	/// <summary>
	/// Consulted first for every command word; returning true consumes the word, so a caller can
	/// override or add commands before the built-in prefixes are tested.
	/// </summary>
	public System.Func<string, UICharacterDrama, bool> OnAnalysisProcess{ get; set; }

	public bool IsPause{ get; set; }
	public bool DispPleaseTap
	{
		get
		{
			return dispPleaseTap;
		}
		set
		{
			if (dispPleaseTap != value)
			{
				pleaseTapObject.SetActive(value);
				
				dispPleaseTap = value;
			}
		}
	}

	/// <summary>
	/// Sets IsTouch directly, which ends the current tap wait as a tap would but bypasses the
	/// IsPause check in OnTouch; DramaProcess clears it again after each row.
	/// </summary>
	public bool SkipOnce
	{set{ IsTouch = value; }}

	/// <summary>
	/// Set by the chain commands during analysis; a non-null value once analysis ends makes
	/// UpdateState start DramaProcess on that index. Every DramaProcess resets it to null.
	/// </summary>
	public int? AnalysisChainIndex{ get;set; }

	/// <summary>
	/// Queued by the command handlers and run by UpdateState after analysis when no chain was
	/// requested; a later command in the same row overwrites an earlier one, and the pair is
	/// cleared after it runs.
	/// </summary>
	System.Func<string, IEnumerator> AnalysisCoroutine{ get; set; }
	string AnalysisCoroutineWord{ get; set; }

	/// <summary>
	/// Set through SetAnalysisCoroutineFromOutside; Process_Outside polls IsFinish each frame, and
	/// a null value ends that wait at once.
	/// </summary>
	public OutsideAnalysisCoroutinInfo OutsideCoroutineInfo{ get; set; }
	
	public class OutsideAnalysisCoroutinInfo
	{
		public bool IsFinish{ get; set; }
	}

	public UINavigationRequestOwner NavigationOwner{ get; set; }

	UICommonProductionController AnalysisProduction{ get; set; }

	bool IsTouch{ get; set; }

	/// <summary>
	/// drama_wnd stays null until the creation callback has run, so the loop covers both the wait
	/// for creation and the wait for the window to stop reporting open; only then is after called
	/// with the window.
	/// </summary>
	public static IEnumerator WaitForPlay(int drama_id, int drama_index, System.Func<string, UICharacterDrama, bool> analysis = null, System.Action<UICharacterDrama> after = null)
	{
		UICharacterDrama drama_wnd = null;

		WindowManager.PerformedToCreateAndWindow<UICharacterDrama>((wnd) =>
		{
			wnd.OnAnalysisProcess = analysis;
			
			wnd.Request(drama_id, drama_index);

			drama_wnd = wnd;
		}, Window.WindowIndex.CharacterDrama);

		while (drama_wnd == null || drama_wnd.IsOpen())
		{
			yield return null;
		}

		if (after != null)
		{
			after(drama_wnd);
		}
	}

	/// <summary>
	/// Same start as WaitForPlay without any wait; the caller gets no handle to the window.
	/// </summary>
	public static void Play(int drama_id, int drama_index, System.Func<string, UICharacterDrama, bool> analysis = null)
	{
		WindowManager.PerformedToCreateAndWindow<UICharacterDrama>((wnd) =>
		{
			wnd.OnAnalysisProcess = analysis;
			wnd.Request(drama_id, drama_index);
		}, Window.WindowIndex.CharacterDrama);
	}

	/// <summary>
	/// Only the first row of the index whose target is LeftChara or RightChara is used: its
	/// navigation character is loaded into the matching side, and OnComplete is handed to
	/// SetCharacter. With no such row, or no navigation data for its characterId, OnComplete is
	/// called at once.
	/// </summary>
	public void ReadyDownload(System.Action OnComplete, int drama_id, int drama_index)
	{
		var list = DatabaseAsset.GetInstance().GetCharacterDramaList(drama_id);

		list = list.FindAll((obj) =>
		{
			return obj.index == drama_index;
		});

		var data = list.Find((obj) =>
		{
			if(obj.target != null)
			{
				return obj.target == CharacterDramaTarget.LeftChara || obj.target == CharacterDramaTarget.RightChara;
			}

			return false;
		});

		if(data != null)
		{
			var navi_data = NavigationCharacterTableHelper.GetNavigationCharacterData(data.characterId);
			
			if(navi_data != null)
			{
				if(data.target.Value == CharacterDramaTarget.LeftChara)
				{
					leftCharacter.NpcImage.SetCharacter(navi_data, OnComplete);
				}

				if(data.target.Value == CharacterDramaTarget.RightChara)
				{
					rightCharacter.NpcImage.SetCharacter(navi_data, OnComplete);
				}
			}
			else
			{
				OnComplete();
			}
		}
		else
		{
			OnComplete();
		}
	}

	/// <summary>
	/// Resets per-play state before DramaProcess runs: pause and touch off, both characters and the
	/// skip button hidden, filter shown.
	/// </summary>
	public override void Open()
	{
		IsPause = false;
		IsTouch = false;
		
		ManageOpen();

		colliderParent.SetActive(true);
	
		leftCharacter.gameObject.SetActive(false);
		rightCharacter.gameObject.SetActive(false);

		productionSkipObject.SetActive(false);

		filterSprite.enabled = true;
		DispPleaseTap = false;
	}

	/// <summary>
	/// TemporaryValue is emptied here, so /value entries last for one play only, while
	/// /client_value entries stay in WorldPlayerPrefs. Incrementing playUniqueID makes any running
	/// DramaProcess stop at its next check instead of going on or closing a second time.
	/// </summary>
	public override void Close()
	{
		TemporaryValue.Clear();

		ManageClose();

		colliderParent.SetActive(false);

		WindowBase.CloseWnd(leftCharacter);
		WindowBase.CloseWnd(rightCharacter);
		WindowBase.CloseWnd(questionAnswerWnd);
		WindowBase.CloseWnd(descrptionWnd);

		NavigationOwner = null;
		OnAnalysisProcess = null;

		++playUniqueID;
	}

	/// <summary>
	/// Destroys the question list, description and production that Close only hid.
	/// </summary>
	protected override void Closed()
	{
		DeleteList();
		DeleteDescription();
		DeleteProduction();

		base.Closed();
	}

	public void Request(int drama_id, int index)
	{
		Open();

		StartCoroutine(DramaProcess(drama_id, index));
	}

	/// <summary>
	/// Clears chain and queued-coroutine state first. Because StartCoroutine runs this body
	/// synchronously up to its first yield, a caller that starts it already sees that reset and,
	/// for a non-empty list, the new playUniqueID when StartCoroutine returns.
	/// </summary>
	IEnumerator DramaProcess(int drama_id, int index)
	{
		AnalysisChainIndex = null;

		SetAnalysisCoroutine(null, null);
		OutsideCoroutineInfo = null;

		var list = DatabaseAsset.GetInstance().GetCharacterDramaList(drama_id);

		list = list.FindAll((obj) =>
		{
			return obj.index == index;
		});

		var state_max = list.Count;

		// An index with no rows closes the window, so a chain or question that points to an unused
		// index ends the drama.
		if(state_max == 0)
		{
			Close();

			yield break;
		}

		this.playingID = drama_id;
		this.playingIndex = index;

		var unique = ++playUniqueID;

		// ステート数実行
		for (int state = 0; state < state_max; ++state)
		{
			var info = list[state];
			
			// ボイス再生
			if(info.voiceID != 0)
			{
				MonoInstance<SoundManager>.GetInstance().PlayVoice(info.voiceID, 1.0f);
			}
			
			yield return StartCoroutine(this.UpdateState(info));

			// UpdateState may have started another DramaProcess for a chain or question jump, or
			// the window may have closed; either changes playUniqueID, and this run must then stop
			// without touching the characters or closing.
			if(unique != playUniqueID)
			{
				yield break;
			}

			// tapDelay is waited after the row's tap or command, before the voice stops and the
			// next row begins.
			yield return new WaitForSeconds(info.tapDelay);
			
			// ボイス停止
			if(info.voiceID != 0)
			{
				MonoInstance<SoundManager>.GetInstance().StopVoice(info.voiceID);
			}

			// タップ待ち解除
			IsTouch = false;
			// With IsTouch cleared just above, a tap made during tapDelay is discarded and the
			// next row needs its own tap; the hint stays hidden until another WaitToTap row shows
			// it.
			DispPleaseTap = false;
		}

		// Close or a jump can also happen during the last row's tap delay, after the check inside
		// the loop, so the check is repeated here.
		if(unique != playUniqueID)
		{
			yield break;
		}

		leftCharacter.Reset();
		rightCharacter.Reset();

		// すべてのキャラクターを非表示
		CloseWnd(leftCharacter);
		CloseWnd(rightCharacter);

		Close();
	}

	/// <summary>
	/// Per-word callback for UITextAnalysis.Analysis. Prefixes are tested in the order below and
	/// the first match wins; each recognised command returns an empty string, and an unrecognised
	/// word is returned unchanged. Arguments follow the command, separated by '$'.
	/// </summary>
	string AnalysisProcess(string word)
	{
		// 静的チェイン
		if(OnAnalysisProcess != null && OnAnalysisProcess(word, this))
		{
			return string.Empty;
		}

		// 動的チェイン。チェインIDを指定
		if (word.StartsWith("/chain_drama"))
		{
			// '/chain_drama$5' splits into '/chain_drama' and '5', so AnalysisChainIndex becomes
			// 5; a missing or non-numeric second part throws from the indexing or int.Parse.
			string[] p1 = word.Split ('$');

			AnalysisChainIndex = int.Parse(p1[1]);
			
			return string.Empty;
		}
		else
			if (word.StartsWith("/pause_on"))
			{
				// While IsPause is set, UpdateState waits after analysis and OnTouch ignores taps,
				// until /pause_off or outside code clears it.
				IsPause = true;
				return string.Empty;
			}
		else
			if (word.StartsWith("/pause_off"))
			{
				IsPause = false;
				return string.Empty;
			}
		else
			if (word.StartsWith("/filter_on"))
			{
				filterSprite.enabled = true;

				return string.Empty;
			}
		else
			if (word.StartsWith("/filter_off"))
			{
				filterSprite.enabled = false;
				
				return string.Empty;
			}
		else
			if(word.StartsWith("/if_chain_drama"))
			{
				return this.AnalysisProcess_IfChain(word);
			}
		else
			if(word.StartsWith("/random_chain_drama"))
			{
				return this.AnalysisProcess_RandomChain(word);
			}
		else
			if(word.StartsWith("/fade"))
			{
				return this.AnalysisProcess_Fade(word);
			}
		else
			if(word.StartsWith("/production"))
			{
				return this.AnalysisProcess_Production(word);
			}
		else
			if(word.StartsWith("/effect"))
			{
				return this.AnalysisProcess_Effect(word);
			}
		else
			if(word.StartsWith("/webview"))
			{
				return this.AnalysisProcess_WebView(word);
			}
		else
			if(word.StartsWith("/move_spot"))
			{
				return this.AnalysisProcess_MoveSpot(word);
			}
		else
			if (word.StartsWith("/value"))
			{
				return this.AnalysisProcess_LocalValue (word, TemporaryValue);
			}
		else
			if (word.StartsWith("/client_value"))
			{
				return this.AnalysisProcess_LocalValue (word, ClientValue);
			}

		return word;
	}

	/// <summary>
	/// Passing nulls clears the queued step; DramaProcess and UpdateState do so before and after
	/// each use.
	/// </summary>
	public void SetAnalysisCoroutine(System.Func<string, IEnumerator> func, string word)
	{
		AnalysisCoroutine = func;
		AnalysisCoroutineWord = word;
	}

	/// <summary>
	/// Queues Process_Outside, so the drama holds at this row until the given info reports
	/// IsFinish.
	/// </summary>
	public void SetAnalysisCoroutineFromOutside(OutsideAnalysisCoroutinInfo info, string word)
	{
		AnalysisCoroutine = this.Process_Outside;
		AnalysisCoroutineWord = word;
		OutsideCoroutineInfo = info;
	}

	IEnumerator Process_Outside(string word)
	{
		while(OutsideCoroutineInfo != null && ! OutsideCoroutineInfo.IsFinish)
		{
			yield return null;
		}

		// Cleared so a later row does not find the finished info still set.
		OutsideCoroutineInfo = null;
	}

	/// <summary>
	/// Format '/if_chain_drama$kind$value$chain': when the condition holds, AnalysisChainIndex
	/// takes the chain value, otherwise nothing changes. For '/if_chain_drama$day_of_week$0$3', the
	/// jump to index 3 happens only on Sunday. is_first_job takes its chain index from the third
	/// part, as it has no value to compare. The word is always consumed.
	/// </summary>
	string AnalysisProcess_IfChain(string word)
	{
		string[] p1 = word.Split('$');
		string kind = p1[1];

		if(kind.StartsWith("alliance"))
		{
			var id = int.Parse(p1[2]);
			var chain = int.Parse(p1[3]);
			var guild_info = Griffon.Models.UserInfoModel.GetGuildInfo();

			if (guild_info != null)
			{

				// Compared against the MasterAllianceCode of the player's guild.
				if(guild_info.MasterAllianceCode == id)
				{
					AnalysisChainIndex = chain;

					return string.Empty;
				}
			}
			// ゲストユーザーだと情報が無い為、特殊処理の為に作りました
			else if(id == 0)
			{
				AnalysisChainIndex = chain;
			}
		}
		else
			if(kind.StartsWith("day_of_week"))
			{
				// 曜日は0=日曜から始まる整数で返ってくる
				var dow = (int)System.DateTime.Now.DayOfWeek;
				// The day comes from the device's local time, so it follows the device clock and
				// time zone.
				var id = int.Parse(p1[2]);

				if(dow == id)
				{
					AnalysisChainIndex = int.Parse(p1[3]);
				}
			}
		else
			if(kind.StartsWith("tutorial_state"))
			{
				var char_info = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();

				var id = int.Parse(p1[2]);

				// Without a selected character there is no jump.
				if(char_info != null && char_info.StateId == id)
				{
					AnalysisChainIndex = int.Parse(p1[3]);
				}
			}
		else
			if(kind.StartsWith("quest_not_clear"))
			{
				var quest_id = int.Parse(p1[2]);

				if(!EventScriptBase.IsClearedQuest(new QuestIdentifier(quest_id)))
				{
					AnalysisChainIndex = int.Parse(p1[3]);
				}
			}
		else
			if(kind.StartsWith("is_first_job"))
			{
				if(! EventScriptTutorial.IsChangedJobs())
				{
					AnalysisChainIndex = int.Parse(p1[2]);
				}
			}

		return string.Empty;
	}

	/// <summary>
	/// Every '$' part that parses as an integer is a candidate; the leading '/random_chain_drama'
	/// never does. For '/random_chain_drama$2$5$9', one of 2, 5 and 9 is picked with equal chance,
	/// since integer UnityEngine.Random.Range excludes its upper bound list.Count. With no numbers
	/// AnalysisChainIndex is left unchanged.
	/// </summary>
	string AnalysisProcess_RandomChain(string word)
	{
		string[] p1 = word.Split('$');

		var list = new List<int>();

		foreach(var item in p1)
		{
			int work;

			if(int.TryParse(item, out work))
			{
				list.Add(int.Parse(item));
			}
		}

		if(list.Count != 0)
		{
			AnalysisChainIndex = list[UnityEngine.Random.Range(0, list.Count)];
		}

		return string.Empty;
	}

	string AnalysisProcess_Fade(string word)
	{
		string[] p1 = word.Split('$');
		string kind = p1[1];

		// Only queues the fade, which runs after analysis; a later command in the same text can
		// replace it. Kinds other than in and out are ignored.
		if(kind.StartsWith("in"))
		{
			SetAnalysisCoroutine(this.Process_FadeIn, null);
		}
		else
		if(kind.StartsWith("out"))
		{
			SetAnalysisCoroutine(this.Process_FadeOut, null);
		}

		return string.Empty;
	}

	IEnumerator Process_FadeIn(string word)
	{
		yield return StartCoroutine(FadeManager.FadeInAndWait());
	}
	
	IEnumerator Process_FadeOut(string word)
	{
		yield return StartCoroutine(FadeManager.FadeOutAndWait());
	}

	string AnalysisProcess_Production(string word)
	{
		string[] p1 = word.Split('$');
		string kind = p1[1];

		if(kind.StartsWith("play"))
		{
			// 'playandwait' also starts with 'play', so it must be told apart inside this branch;
			// p1[2] is the production's resource ID. delete acts immediately instead of queuing.
			if(kind.StartsWith("playandwait"))
			{
				SetAnalysisCoroutine(this.Process_ProductionPlayAndWait, p1[2]);
			}
			else
			{
				SetAnalysisCoroutine(this.Process_ProductionPlay, p1[2]);
			}
		}
		else
		if(kind.StartsWith("delete"))
		{
			DeleteProduction();
		}

		return string.Empty;
	}

	IEnumerator Process_ProductionPlay(string word)
	{
		var id = int.Parse(word);

		// The current AnalysisProduction is handed to WindowResourceAction together with two
		// callbacks: the first stores the component in the field, and the second plays it through
		// the field. The loop below waits only until the field is set, not until the production
		// ends.
		WindowGenerator.WindowResourceAction<UICommonProductionController>((component) =>
		                                                                   {
			AnalysisProduction = component;
		},
		                                                                   (component) =>
		                                                                   {
			AnalysisProduction.PlayProduction();
		},
		                                                                   AnalysisProduction,
		                                                                   (ResourceID)id,
		                                                                   UIProductionController.GetProductionParent());

		while(AnalysisProduction == null)
		{
			yield return null;
		}
	}

	IEnumerator Process_ProductionPlayAndWait(string word)
	{
		// The skip button, wired to OnBtnProductionSkip, is shown only for the waiting variant and
		// hidden once IsPlay turns false or the controller is gone.
		productionSkipObject.SetActive(true);

		yield return StartCoroutine(this.Process_ProductionPlay(word));

		while(AnalysisProduction != null && AnalysisProduction.IsPlay)
		{
			yield return null;
		}

		productionSkipObject.SetActive(false);
	}

	void OnBtnProductionSkip()
	{
		if(AnalysisProduction != null)
		{
			AnalysisProduction.NotifyProductionSkip();
		}
	}

	string AnalysisProcess_Effect(string word)
	{
		string[] p1 = word.Split('$');
		
		SetAnalysisCoroutine(this.Process_EffectPlay, p1[1]);

		return string.Empty;
	}

	IEnumerator Process_EffectPlay(string word)
	{
		var res_id = int.Parse(word);

		var effectRoot = EffectRootController.FindEffectRoot();

		// The enumerator is stepped once per frame and null is yielded each time, so whatever the
		// effect yields is never handed to Unity as a wait instruction.
		var wait_proc = effectRoot.CreateAndPlayEndEffect(res_id);

		while (wait_proc.MoveNext()) yield return null;
	}

	string AnalysisProcess_WebView(string word)
	{
		string[] p1 = word.Split('$');
		
		SetAnalysisCoroutine(this.Process_WebViewPlay, p1[1]);
		
		return string.Empty;
	}

	IEnumerator Process_WebViewPlay(string word)
	{
		// The ID is cast to UIWebView.UrlType to choose the URL; the drama waits until the web
		// view window exists and no longer reports open.
		var res_id = int.Parse(word);

		WebViewWindow view = null;

		WindowManager.PerformedToCreateAndWindow<WebViewWindow> ((wnd) =>
		{
			wnd.Setup(UIWebView.GetUrl((UIWebView.UrlType)res_id));
			wnd.Open();

			view = wnd;
		});

		while(view == null || view.IsOpen())
		{
			yield return null;
		}
	}

	string AnalysisProcess_MoveSpot(string word)
	{
		string[] p1 = word.Split('$');
		string kind = p1[1];
		
		// Any kind other than 'moveandwait' moves without waiting; p1[2] is cast to
		// HomeBackGround.Spot.
		if(kind.StartsWith("moveandwait"))
		{
			SetAnalysisCoroutine(this.Process_MoveSpotAndWait, p1[2]);
		}
		else
		{
			SetAnalysisCoroutine(this.Process_MoveSpot, p1[2]);
		}
		
		return string.Empty;
	}

	IEnumerator Process_MoveSpot(string word)
	{
		var id = int.Parse(word);

		HomeBackGround.MoveSpot((HomeBackGround.Spot)id);

		yield break;
	}

	IEnumerator Process_MoveSpotAndWait(string word)
	{
		yield return StartCoroutine(this.Process_MoveSpot(word));

		while(HomeBackGround.IsMoving())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Two stores back the /value and /client_value commands: ClientLocalValue keeps strings in
	/// WorldPlayerPrefs under a 'DramaLocalValue' prefix, so they outlive the window, and
	/// TemporaryLocalValue keeps them in a dictionary that Close empties.
	/// </summary>
	interface ILocalValue
	{
		string GetDramaLocalValue(string word);
		void SaveDramaLocalValue(string word, string op);
		void DeleteDramaLocalValueKey(string word);
		string GetDramaLocalValueKey(string word);
	}

	class ClientLocalValue : ILocalValue
	{
		public string GetDramaLocalValue(string word)
		{
			return WorldPlayerPrefs.GetString(this.GetDramaLocalValueKey(word));
		}

		public void SaveDramaLocalValue(string word, string op)
		{
			WorldPlayerPrefs.SetString(this.GetDramaLocalValueKey(word), op);
		}

		public void DeleteDramaLocalValueKey(string word)
		{
			WorldPlayerPrefs.DeleteKey(this.GetDramaLocalValueKey(word));
		}

		public string GetDramaLocalValueKey(string word)
		{
			return "DramaLocalValue" + word;
		}
	}

	class TemporaryLocalValue : ILocalValue
	{
		Dictionary<string, string> Dic = new Dictionary<string, string>();

		public void Clear()
		{
			Dic.Clear();
		}

		public string GetDramaLocalValue(string word)
		{
			string str = string.Empty;

			string key = this.GetDramaLocalValueKey(word);

			// On a missing key, TryGetValue leaves str null, so null is returned while an empty
			// entry is added; string.Compare ranks null before any string, so an unset key fails
			// '==' against every target.
			if(! Dic.TryGetValue(key, out str))
			{
				Dic.Add(key, string.Empty);
			}

			return str;
		}
		
		public void SaveDramaLocalValue(string word, string op)
		{
			string key = this.GetDramaLocalValueKey(word);

			if(! Dic.ContainsKey(key))
			{
				Dic.Add(key, op);
			}
			else
			{
				Dic[key] = op;
			}
		}
		
		public void DeleteDramaLocalValueKey(string word)
		{
			Dic.Remove(this.GetDramaLocalValueKey(word));
		}

		public string GetDramaLocalValueKey(string word)
		{
			return word;
		}
	}

	readonly ClientLocalValue ClientValue = new ClientLocalValue();
	readonly TemporaryLocalValue TemporaryValue = new TemporaryLocalValue();

	/// <summary>
	/// Format '/value$kind$key$...'. For '/value$if$count$==$2$drama$7', words[3] picks the
	/// operator and words[4] is the target; on a match, value_true reads 'drama' and 7 and sets
	/// AnalysisChainIndex to 7. '/value$set$count$2' stores '2', and '/value$rand$count$1$4' stores
	/// 1, 2 or 3. The word is always consumed.
	/// </summary>
	string AnalysisProcess_LocalValue(string word, ILocalValue local)
	{
		string[] words = word.Split('$');

		int word_index = 1;

		string kind = words[word_index++];

		string key = words[word_index++];
		
		// string.Compare orders the stored text and the target as text, not as numbers: with '10'
		// stored, '<' against '9' is true because '1' sorts before '9'.
		if(kind.StartsWith("if"))
		{
			string flag_kind = words[word_index++];

			string str = local.GetDramaLocalValue(key);
			
			string target =  words[word_index++];

			// Reads the parts after the target through the captured word_index; a kind other than
			// 'drama' leaves the chain unchanged.
			System.Action value_true = () =>
			{
				var kind2 =  words[word_index++];
				
				if(kind2.StartsWith("drama"))
				{
					this.AnalysisChainIndex = int.Parse(words[word_index++]);
				}
			};
			
			if(flag_kind.StartsWith("=="))
			{
				if(string.Compare(str, target) == 0)
				{
					value_true();
				}
			}
			else
				if(flag_kind.StartsWith("!="))
				{
					if(string.Compare(str, target) != 0)
					{
						value_true();
					}
				}
			else
				if(flag_kind.StartsWith("<"))
				{
					if(string.Compare(str, target) < 0)
					{
						value_true();
					}
				}
			else
				if(flag_kind.StartsWith(">"))
				{
					if(string.Compare(str, target) > 0)
					{
						value_true();
					}
				}
		}
		else
			if(kind.StartsWith("set"))
			{
				local.SaveDramaLocalValue(key, words[word_index++]);
			}
		else
			if(kind.StartsWith("delete"))
			{
				local.DeleteDramaLocalValueKey(key);
			}
		else
			if(kind.StartsWith("rand"))
			{
				var val1 = int.Parse(words[word_index++]);
				var val2 = int.Parse(words[word_index++]);
				
				// Integer Random.Range excludes val2, so the stored value lies from val1 to val2
				// minus one.
				local.SaveDramaLocalValue(key, UnityEngine.Random.Range(val1, val2).ToString());
			}

		return string.Empty;
	}

	/// <summary>
	/// Returns when the row is finished: for AnalysisOnly rows after the commands, any pause and
	/// any queued step; for Question rows after an answer; for other rows after a tap, unless the
	/// target is EventOnly or null.
	/// </summary>
	IEnumerator UpdateState(CharacterDramaData info)
	{
		// ストーリー進行だけをするチャプターは文章解析
		if(info.target != null && info.target.Value == CharacterDramaTarget.AnalysisOnly)
		{
			Griffon.UITextAnalysis.Analysis(info.text, AnalysisProcess);

			// ポーズ中待機
			while(IsPause)
			{
				yield return null;
			}

			// チェイン要求がだされた場合、次のチャプターに飛ばす
			if(AnalysisChainIndex != null)
			{
				// Started without waiting: the new DramaProcess runs to its first yield now and
				// bumps playUniqueID, so the caller's loop stops once this returns. A coroutine
				// queued in the same row does not run; the new run clears it.
				StartCoroutine(DramaProcess(playingID, AnalysisChainIndex.Value));
			}
			else
			// 解析外で行うコルーチン
			if (AnalysisCoroutine != null)
			{
				yield return StartCoroutine(AnalysisCoroutine.Invoke(AnalysisCoroutineWord));

				SetAnalysisCoroutine(null, null);
				OutsideCoroutineInfo = null;
			}

			yield break;
		}

		// Every other row updates the description panel and is passed to both character parts.
		UpdateDescription(info);

		// キャラクター移動
		leftCharacter.Request(info);
		rightCharacter.Request(info);

		if(info.target != null)
		{
			// 選択肢
			if(info.target.Value == CharacterDramaTarget.Question)
			{
				// Jumps to the chosen index after a half-second pause; choosing the index already
				// playing continues with the next row of the current run instead.
				questionSelect = null;

				questionList = AnalysisQuestionParam(info.text);

				// 一度UIを表示させるために相手を操作させないwait
				OnQuestion(info);

				while(questionSelect == null)
				{
					yield return null;
				}

				yield return new WaitForSeconds(0.5f);

				if(playingIndex != questionSelect.Value)
				{
					StartCoroutine(DramaProcess(playingID, questionSelect.Value));
				}
			}
			else
			{
				// タップを促されるフレームからはpleaseTapのGUIを表示
				if(info.target.Value == CharacterDramaTarget.WaitToTap)
				{
					DispPleaseTap = true;
				}

				// タップ待機
				if(info.target.Value != CharacterDramaTarget.EventOnly)
				{
					while(!IsTouch)
					{
						yield return null;
					}
				}
			}
		}
	}
	
	List<CharacterDramaQuestionParam> AnalysisQuestionParam(string text)
	{
		// '<1/Yes><2/No>' splits on '<' and '>' into '', '1/Yes', '', '2/No', ''; empty parts are
		// skipped, giving entries (1, 'Yes') and (2, 'No'). Non-empty text outside the brackets is
		// parsed as an entry too, each part needs a number, a '/' and text, and anything after a
		// second '/' is dropped.
		var wk = text.Split(new char[] { '<', '>' });

		var list = new List<CharacterDramaQuestionParam>();
		
		for (int i = 0; i < wk.Length; ++i)
		{
			var input = wk[i];
			
			if (string.IsNullOrEmpty(input)) continue;
			
			var param = input.Split('/');
			
			var data = new CharacterDramaQuestionParam();
			
			data.index = int.Parse(param[0]);
			data.text = param[1];
			
			list.Add(data);
		}

		return list;
	}

	void UpdateDescription(CharacterDramaData info)
	{
		if(info.eventDescription == null)
		{
			return;
		}

		switch(info.eventDescription.Value)
		{
		case CharacterDramaDescriptionEvent.Open :

			OpenDescription(info.descriptionID);

			break;
			
		case CharacterDramaDescriptionEvent.Close :
			
			CloseDescription();

			break;
		default :
			
			break;
		}
	}

	void OnTouch(GameObject gameobject)
	{
		// Taps are ignored while paused, so tapping cannot skip a pause; SkipOnce still sets
		// IsTouch.
		if(IsPause)
		{
			return;
		}

		IsTouch = true;
	}

	void OnQuestion(CharacterDramaData info)
	{
		// まだ作っていなければ作る
		if(questionAnswerWnd == null)
		{
			// Handlers are attached in the first callback, which receives the current
			// questionAnswerWnd (null here); once the field is set, later questions take the else
			// branch and only reopen the window.
			WindowGenerator.WindowResourceAction<UICommonSelectList>((component) => 
			                                                         {
				questionAnswerWnd = component;

				questionAnswerWnd.ActionOnOpened += this.OnCountListOpened;		// 開いた時の処理
				questionAnswerWnd.OnSelectListItem += this.OnCountListSelectItem;	// ボタンを押した時の処理
				questionAnswerWnd.OnUpdateListItem += this.OnCountListUpdateItem;	// 更新時の処理
				questionAnswerWnd.ItemResourceID = ResourceID.CommonFrontSelectListButton;		// ボタンの種類
			},
			( component ) =>
			{
				WindowBase.OpenWnd(component);
			},
			                                                         questionAnswerWnd,
			                                                         ResourceID.CharacterDramaQuestion,
			                                                         this.gameObject);
		}
		else
		{
			// もう作っているので表示にする
			WindowBase.OpenWnd(questionAnswerWnd);
		}
	}
	
	/// <summary>
	/// Sizes the list to the parsed question count; OnCountListUpdateItem then fills each item.
	/// </summary>
	void OnCountListOpened(WindowBase window)
	{
		var list_dialog = window as UICommonSelectList;
		
		if (list_dialog == null)
		{
			return;
		}
		
		// リストの個数指定
		list_dialog.UpdateList(questionList.Count);
	}
	
	void OnCountListSelectItem(UIListItemBase item)
	{
		var sel_button = item as UICommonSelectListButton;
		if (sel_button == null)
		{
			return;
		}
		
		// Index holds the drama index taken from the question text in OnCountListUpdateItem, not
		// the button's position.
		questionSelect = sel_button.Index;

		WindowBase.CloseWnd(questionAnswerWnd);
	}
	
	void OnCountListUpdateItem(UIListItemBase item, int index)
	{
		// Items past the question count are closed, so buttons left over from a longer earlier
		// question stay hidden.
		if (index < questionList.Count)
		{
			var sel_button = item as UICommonSelectListButton;

			if (sel_button != null)
			{
				sel_button.ButtonText = questionList[index].text;
				sel_button.Index = questionList[index].index;
			}

			WindowBase.OpenWnd(item);
		}
		else
		{
			WindowBase.CloseWnd(item);
		}
	}

	public void DeleteList()
	{
		if (questionAnswerWnd != null)
		{
			questionAnswerWnd.DeleteThisObject();
			questionAnswerWnd = null;
		}
	}

	/// <summary>
	/// If the description window is already open, the new ID goes through
	/// RequestUpdateDescriptionID to change pages with a fade; otherwise it is set directly and the
	/// window is opened.
	/// </summary>
	public void OpenDescription(int description_id)
	{
		WindowGenerator.WindowResourceAction<UICharacterDramaDescription>(
		(component)=>
		{
			descrptionWnd = component;
		},
		(component)=>
		{
			if(component.IsOpen())
			{
				component.RequestUpdateDescriptionID(description_id);
			}
			else
			{
				component.DescriptionID = description_id;
				
				WindowBase.OpenWnd(component);
			}
		},
		descrptionWnd,
		ResourceID.CharacterDramaDescription,
		this.gameObject);
	}

	public void CloseDescription()
	{
		WindowBase.CloseWnd(descrptionWnd);
	}
	
	public void DeleteDescription()
	{
		if (descrptionWnd != null)
		{
			descrptionWnd.DeleteThisObject();
			descrptionWnd = null;
		}
	}

	/// <summary>
	/// Reached both from Closed and from '/production$delete' in the middle of a drama.
	/// </summary>
	void DeleteProduction()
	{
		if(AnalysisProduction != null)
		{
			AnalysisProduction.DeleteThisObject();
			AnalysisProduction = null;
		}
	}
}
