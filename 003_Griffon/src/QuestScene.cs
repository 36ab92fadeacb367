/*
 * Runs the quest selection screens. Open reactivates the object and starts Build, which waits for
 * quest parameters, creates the campaign list, quest list and area map hidden, and then calls
 * InitScene to pick a first transition from QuestManager.OpenAreaType. Transitions are static
 * MoveScene_ coroutines registered as the fade-wait step. ExecFadeInOut fades out, runs that step,
 * fades in, runs the after-fade step, and then FadeEnd clears both and allows input again. Most
 * static helpers reach the scene through _instance, which Awake sets, and do nothing while it is
 * null.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;
using GriffonData;

/// <summary>
/// クエスト確認/選択シーン
/// </summary>
public class QuestScene : WindowBase
{
    /// <summary>
    /// ExecFadeInOut calls this once per fade and waits for the coroutine it returns.
    /// </summary>
    public delegate IEnumerator FadeWaitFunc();

    public WindowBase m_sign;                   // 看板
    public GameObject m_backGround;				// 背景

    [SerializeField]
	private GameObject campaignQuestListInstance;	// クエスト選択のインスタンス
    [SerializeField]
    private GameObject questListInstance;	// クエスト選択のインスタンス
    [SerializeField]
	private GameObject _areaSceneInstance;		// クエスト選択エリアのインスタンス
    [HideInInspector]
    public CampaignQuestList campaignQuestList; // クエスト選択メニュークラス
    [HideInInspector]
    public QuestList questList; // クエスト選択メニュークラス
    [HideInInspector]
	public AreaMapScene _areaScene;			// クエスト選択エリアクラス
    /// <summary>
    /// Both callbacks stay set until FadeEnd clears them.
    /// </summary>
    public FadeWaitFunc m_FadeWaitExecFunc = null;          // フェード待機中に実行する処理
    public Func<IEnumerator> m_FadeInAfterExecFunc = null;  // フェード処理終了後に実行する処理

    private bool IsDirectOpenQuestList { get; set; }

    /// <summary>
    /// Set by Awake. The static helpers read it through GetInstance, so the last scene to wake is
    /// the one they drive.
    /// </summary>
    static private QuestScene _instance = null;

    void Awake()
    {
        _instance = this;
    }

    public static QuestScene GetInstance()
    {
        return _instance;
    }

	/// <summary>
	/// 開く
	/// </summary>
	public override void Open() {
		EventTriggerExtensions.Event_Quest_Enter(new EventTrigger());
		base.Open();
		
        // 非表示
		if (gameObject != null) {		//(ｺﾝﾊﾟｲﾙｴﾗｰ用仮)
			gameObject.SetActive(false);
		}
            
        // リセット
		gameObject.SetActive(true);
        // The coroutine is started by name, so the method must stay named Build. StartCoroutine
        // fails on an inactive object, so the activation above must come first.
        StartCoroutine("Build");
    }

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close() {
        if (m_backGround != null)
        {
            m_backGround.SetActive(false);
        }

        ExitScene();            // クエスト画面を終了

        // ウィンドウを閉じる
        // ルーム選択ウィンドウ
        ManageClose();
        WindowManager.Close(Window.WindowIndex.RoomSelect);
        // A registered fade-wait step means FadeEnd has not run yet. In that case the screen fades
        // back in, and FadeEnd drops the steps and allows input again.
        if(m_FadeWaitExecFunc != null)
        {
            FadeManager.FadeIn();
            FadeEnd();
        }
	}

    /// <summary>
    /// クエスト処理の初期化
    /// </summary>
    public IEnumerator Build()
    {
        if (m_backGround != null)
        {
            m_backGround.SetActive(true);
        }

        yield return StartCoroutine(QuestRoomModel.SetupQuestParam());

        InstantiateObject.Instantiate(ref campaignQuestListInstance);
        InstantiateObject.Instantiate(ref questListInstance);
		InstantiateObject.Instantiate(ref _areaSceneInstance);

        campaignQuestList = UIUtility.GetInstanceComponent<CampaignQuestList>(campaignQuestListInstance);
        UIUtility.SetActiveRecursively(campaignQuestList.gameObject, false);

        questList = UIUtility.GetInstanceComponent<QuestList>(questListInstance);
        UIUtility.SetActiveRecursively(questList.gameObject, false);

        _areaScene = UIUtility.GetInstanceComponent<AreaMapScene>(_areaSceneInstance);
        UIUtility.SetActiveRecursively(_areaScene.gameObject, false);

        // InitScene only registers steps and starts the fade, so Build ends without waiting for
        // the transition.
        InitScene();
    }

    /// <summary>
    /// フェードイン・フェードアウトの通信を待つ関数
    /// クエスト処理用のため、Static で宣言
    /// </summary>
    public static void FadeInOut()
    {
        var instance = GetInstance();
        if (instance == null)
        {
            return;
        }

        instance.StartCoroutine(instance.ExecFadeInOut());
    }

    /// <summary>
    /// Window swaps in the wait step happen while the screen is dark. Animations in the after step
    /// play on a visible screen.
    /// </summary>
    IEnumerator ExecFadeInOut()
    {
        // フェードアウト開始
        FadeManager.FadeOut();

        // フェードが終了するまで待つ
        while (FadeManager.isFade())
        {
            yield return null;
        }

        // フェード待機中処理の実行
        if (m_FadeWaitExecFunc != null)
        {
            // Starting the step as a coroutine here makes this one wait until the step and all its
            // nested waits finish.
            yield return StartCoroutine(m_FadeWaitExecFunc());
        }

        // フェードインに移行
        FadeManager.FadeIn();

        // フェード中は待機
        while (FadeManager.isFade())
        {
            yield return null;
        }

        // フェードイン後処理実行
        if (m_FadeInAfterExecFunc != null)
        {
            yield return StartCoroutine(m_FadeInAfterExecFunc());
        }

        // Reached only when both steps complete. If this coroutine stops early, the steps stay
        // registered until Close or a later fade ends.
        FadeEnd();
        yield break;
    }

    /// <summary>
    /// フェード終了時に実行するメソッド
    /// </summary>
    void FadeEnd()
    {
        // フェード用に入力を許可しなかったが、フェード終了後に入力を許可する
        InputControl.GetInstance().Pause = false;
        // Clearing matters because SetFadeExecFunc chains onto a non-null value. Without it, the
        // next fade would run this fade's step again first.
        m_FadeWaitExecFunc = null;
        m_FadeInAfterExecFunc = null;
    }

    /// <summary>
    /// 一覧画面表示
    /// </summary>
    void OpenListScene()
    {
        // NPC battle always shows questList. For other types, an area whose location data has
        // NORMAL difficulty gets campaignQuestList, and any other area, including one with no
        // location data, gets questList.
        bool isQuestList = true;
        if (QuestManager.GetInstance().OpenAreaType != QuestManager.OPEN_AREA_TYPE.NPC_BATTLE_QUEST)
        {
            var areaData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(QuestManager.GetInstance().AreaId);
            if (areaData != null && areaData.difficulty == Solleren.Griffon.Network.DIFFICULTY.NORMAL)
            {
                isQuestList = false;
            }
        }

        if (isQuestList)
        {
            OpenWindow(questList);
        }
        else
        {
            OpenWindow(campaignQuestList);
        }
    }

    /// <summary>
    /// エリア情報画面表示
    /// </summary>
    IEnumerator OpenAreaScene()
    {
        // The area map is awaited through its Build. The NPC battle window is only requested, and
        // this coroutine does not wait for it.
        if (QuestManager.GetInstance().OpenAreaType != QuestManager.OPEN_AREA_TYPE.NPC_BATTLE_QUEST)
        {
            OpenWindow(_areaScene);
            yield return StartCoroutine(_areaScene.Build());
        }
        else
        {
            WindowManager.PerformedToCreateAndWindow<NpcBattleQuestArea>((window) =>
            {
                window.Open();
            }, Window.WindowIndex.NpcBattleQuestArea);
        }
    }

    /// <summary>
    /// フェード中の待機処理を登録する関数
    /// クエスト処理用のため、Static で宣言
    /// </summary>
    /// <param name="func"></param>
    public static void SetFadeExecFunc(FadeWaitFunc func)
    {
        var instance = GetInstance();
        if (instance == null)
        {
            return;
        }

        // Chains after any callback already pending instead of replacing it.
        var pending = instance.m_FadeWaitExecFunc;
        if (pending == null)
        {
            instance.m_FadeWaitExecFunc = func;
        }
        else
        {
            // The earlier step is captured in a local because the field now holds this lambda, and
            // reading the field here would make the lambda call itself. Registering A and then B
            // gives a step that runs all of A and then all of B.
            instance.m_FadeWaitExecFunc = () => RunFadeWaitInOrder(pending, func);
        }
    }

    /// <summary>
    /// Runs two fade-wait callbacks one after the other.
    /// </summary>
    private static IEnumerator RunFadeWaitInOrder(FadeWaitFunc first, FadeWaitFunc second)
    {
        // Null steps are skipped. Each iterator is advanced by hand and its yielded values are
        // passed on, so the caller's StartCoroutine handles them as one coroutine.
        foreach (var step in new FadeWaitFunc[] { first, second })
        {
            if (step == null)
            {
                continue;
            }
            var it = step();
            while (it.MoveNext())
            {
                yield return it.Current;
            }
        }
    }

    /// <summary>
    /// フェード中の待機処理を登録する関数
    /// クエスト処理用のため、Static で宣言
    /// </summary>
    /// <param name="func"></param>
    public static void SetFadeAfterExecFunc(Func<IEnumerator> func)
    {
        var instance = GetInstance();
        if (instance == null)
        {
            return;
        }

        instance.m_FadeInAfterExecFunc += func;
    }

    /// <summary>
    /// 画面を開く
    /// </summary>
    static void OpenWindow(WindowBase window)
    {
        if (window == null)
        {
            return;
        }

        window.Open();
    }

    /// <summary>
    /// 画面を閉じる
    /// </summary>
    static void CloseWindow(WindowBase window)
    {
        if (window == null)
        {
            return;
        }

        window.Close();
    }

    /// <summary>
    /// クエスト処理の初期化
    /// </summary>
    public static void InitScene()
    {
        // NPC battle and NORMAL go from the list to the area map and play unlock animations after
        // fade-in. SPECIAL_QUEST opens the hunting-field list, and every other type opens the
        // area's quest list.
        var self = GetInstance();
        if (self == null)
        {
            return;
        }

        // 進行全体に合わせて初期化を行う
        switch (QuestManager.GetInstance().OpenAreaType)
        {
            case QuestManager.OPEN_AREA_TYPE.NPC_BATTLE_QUEST:  // NPC対戦クエスト遷移では一覧、通常クエストでかつエリアに戦闘場所がない場合は一覧表示を挟まないため処理が異なる
            case QuestManager.OPEN_AREA_TYPE.NORMAL:
                // 指定のエリアに移動する
                SetFadeExecFunc(MoveScene_ListMapToAreaMap);
                SetFadeAfterExecFunc(MoveScene_ListMapToAreaMap_FadeInAfter);
            break;
            case QuestManager.OPEN_AREA_TYPE.SPECIAL_QUEST: // 猟場クエスト選択
                // エリアクエスト画面に移行
                SetFadeExecFunc(MoveScene_AreaMapToHuntingFieldQuestList);
                break;
            default:
                // 指定のエリア一覧に移動
                SetFadeExecFunc(MoveScene_AreaMapToListMap);
                break;
        }

        // フェードイン・フェードアウトを1度行う
        FadeInOut();
    }

    /// <summary>
    /// クエスト処理の終了
    /// </summary>
    public static void ExitScene()
    {
        var self = GetInstance();
        if (self == null)
        {
            return;
        }

        // The three screens and the sign are only closed. The windows below are deleted from
        // WindowManager.
        CloseWindow(self._areaScene);
        CloseWindow(self.campaignQuestList);
        CloseWindow(self.questList);
        CloseWindow(self.m_sign);

        WindowManager.Delete(Window.WindowIndex.HuntingFieldQuestList);
        WindowManager.Delete(Window.WindowIndex.NpcBattleQuestArea);
        WindowManager.Delete(Window.WindowIndex.QuestDetail);
        WindowManager.Delete(Window.WindowIndex.QuestDetailLimited);
        WindowManager.Delete(Window.WindowIndex.QuestDetailPvE);
    }

    /// <summary>
    /// 指定のエリアクエスト画面を開く
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_AreaMapToListMap()
    {
        // エリア分のAssetBundleをダウンロードする
        var waitAssetBundle = DonwloadAreaAssetBundle(QuestManager.GetInstance().AreaId.code);
        // The area bundle is downloaded before the instance check. Its iterator is advanced by
        // hand, one null per step, so the download finishes inside this fade step.
        while (waitAssetBundle.MoveNext())
        {
            yield return null;
        }

        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        // Both area-map variants are closed, whichever was showing, before the list opens.
        CloseWindow(self._areaScene);

        // NPC対戦のウィンドウは閉じる
        WindowManager.Close(Window.WindowIndex.NpcBattleQuestArea);

        self.OpenListScene();
        yield break;
    }

    /// <summary>
    /// クエスト一覧画面からエリアごとの画面に遷移
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_ListMapToAreaMap()
    {
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        CloseWindow(self.campaignQuestList);
        CloseWindow(self.questList);
        yield return self.StartCoroutine(self.OpenAreaScene());
        yield break;
    }

    /// <summary>
    /// クエスト一覧からエリアごとの画面遷移後の処理
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_ListMapToAreaMap_FadeInAfter()
    {
        // Runs after fade-in so the animations are visible. The difficulty unlock finishes before
        // the job-area unlock starts, and NPC battle plays neither.
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        //遷移演出
        if (QuestManager.GetInstance().OpenAreaType != QuestManager.OPEN_AREA_TYPE.NPC_BATTLE_QUEST)
        {
            //通常クエスト難易度アンロック演出
            yield return self.StartCoroutine(self._areaScene.PlayDifficultyUnlockAnim());

            //転職・兼業クエストアンロック演出
            yield return self.StartCoroutine(self._areaScene.PlayJobAreaUnlockAnim());
        }

        yield break;
    }

    /// <summary>
    /// 指定のクエスト詳細を表示
    /// </summary>
    /// <returns></returns>
    public static void MoveScene_ListMapToQuestDetail(GriffonData.QuestIdentifier questId, bool isComfirm)
    {
        // Runs outside a fade. The quest's hunting-field bundle is downloaded first, and then the
        // callback picks the mode. isComfirm true gives QuestConfirmation, false with no
        // BattleScene gives QuestSelect, and false with a BattleScene gives QuestChange.
        var self = GetInstance();
        if (self == null)
        {
            return;
        }

        GetInstance().StartCoroutine(DownloadHuntingfieldQuestAssetBundle(questId, () =>
        {
            var displayType = UIQuestDetail.DisplayType.QuestConfirmation;
            if (!isComfirm) //クエストから外部画面に遷移時（選択画面または編成画面上でクエスト詳細表示する場合）
            {
                if (BattleScene.GetInstance() == null) //スタンバイルームに遷移
                {
                    displayType = UIQuestDetail.DisplayType.QuestSelect;
                }
                else //スタンバイルームから遷移
                {
                    displayType = UIQuestDetail.DisplayType.QuestChange;
                }
            }

            QuestManager.OpenQuestDetail(displayType, questId);
        }));
    }

    /// <summary>
    /// クエスト詳細表示終了後にエリア以外のクエストの一覧を表示
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_QuestDetailToListMap()
    {
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        self.OpenListScene();
        yield break;
    }

    /// <summary>
    /// エリアクエストから猟場クエスト選択に遷移
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_AreaMapToHuntingFieldQuestList()
    {
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        CloseWindow(self._areaScene);
        WindowManager.Close(Window.WindowIndex.NpcBattleQuestArea);

        // The window is opened from the WindowManager callback, and this step does not wait for
        // it.
        WindowManager.PerformedToCreateAndWindow<HuntingFieldQuestList>((window) =>
        {
            window.Open();
        }, Window.WindowIndex.HuntingFieldQuestList);

        yield break;
    }

    /// <summary>
    /// 猟場クエスト選択 → エリアクエスト選択に戻る
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_HuntingFieldQuestListMapToAreaMap()
    {
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        WindowManager.Close(Window.WindowIndex.HuntingFieldQuestList);
        yield return self.StartCoroutine(self.OpenAreaScene());
    }
    
    /// <summary>
    /// 猟場クエスト選択 → クエスト一覧画面に戻る
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_HuntingFieldQuestListMapToListMap()
    {
        // エリア分のAssetBundleをダウンロードする
        var waitAssetBundle = DonwloadAreaAssetBundle(QuestManager.GetInstance().AreaId.code);
        while (waitAssetBundle.MoveNext())
        {
            yield return null;
        }

        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        WindowManager.Close(Window.WindowIndex.HuntingFieldQuestList);
        self.OpenListScene();
    }

    /// <summary>
    /// クエスト一覧画面 → 猟場クエスト選択
    /// </summary>
    /// <returns></returns>
    public static IEnumerator MoveScene_ListMapToHuntingFieldQuestList()
    {
        var self = GetInstance();
        if (self == null)
        {
            yield break;
        }

        CloseWindow(self.campaignQuestList);
        CloseWindow(self.questList);

        WindowManager.PerformedToCreateAndWindow<HuntingFieldQuestList>((window) =>
        {
            window.Open();
        }, Window.WindowIndex.HuntingFieldQuestList);
    }

    /// <summary>
    /// クエスト処理の中止時に実行する
    /// </summary>
    public static void CancelQuestScene()
    {
        // 戦闘画面にいる（＝クエスト変更処理での進行）ならクエスト変更は行わないように対応
        if (BattleScene.GetInstance() != null)
        {
            // クエスト変更の中止と受け取る
            QuestRoomModel.RequestQuestChange(null, null);
        }

        // NPC battle goes back to the versus mode select and closes QuestMenu once the menu object
        // arrives. Other types try to return home and close QuestMenu alone if that fails.
        if (QuestManager.GetInstance().OpenAreaType == QuestManager.OPEN_AREA_TYPE.NPC_BATTLE_QUEST)
        {
            UIVsMenu.Get((obj) => 
            {
                WindowManager.Close(Window.WindowIndex.QuestMenu);
                obj.OpenByType(UIVsMenu.VsDisplayType.ModeSelect);
            });
        }
        else if (!GameMainObject.GoToHomeTop())
        {
            // ホームTOPの復帰失敗だった場合はウィンドウ単体を閉じる
            WindowManager.Close(Window.WindowIndex.QuestMenu);
        }
    }

    /// <summary>
    /// エリアIDの指定
    /// </summary>
    public static void SetAreaId(QuestAreaIdentifier areaId)
    {
        // SetupOpenArea may replace this value later, when its lookup for the current type finds
        // an area.
        QuestManager instance = QuestManager.GetInstance();
        instance.AreaId = areaId;
    }

    /// <summary>
    /// エリア情報のアセットバンドルをダウンロードする
    /// </summary>
    /// <param name="areaid">エリアID</param>
    private static IEnumerator DonwloadAreaAssetBundle(int areaid)
    {
	    return DonwloadMultiAreaAssetBundle (new int[]{areaid});
    }

    /// <summary>
    /// 複数のエリア情報をまとめて一つのアセットバンドルをダウンロードする
    /// </summary>
    /// <param name="areaidList">エリアIDのリスト</param>
    private static IEnumerator DonwloadMultiAreaAssetBundle(int[] areaidList)
    {
	    return DonwloadQuestAssetBundle((onComplete, onError) =>
        {
            return AssetBundleModel.Get().GetDownloadAssetBundleListForMultiArea(areaidList, onComplete, onError);
        });
    }

    /// <summary>
    /// クエストに紐づくアセットバンドルをダウンロードする
    /// </summary>
    /// <param name="DownloadCatalog">アセットバンドルリストを元にダウンロードを作成するメソッド参照</param>
    private static IEnumerator DonwloadQuestAssetBundle(Func<Action<Dictionary<string, AssetBundleModel.AssetBundleDataInfo>>, Action, IEnumerator> DownloadCatalog, bool useFadeOut = true)
    {
        // DownloadCatalog reports through two callbacks: success replaces downloadList and failure
        // sets isError. Both are read only after its iterator has finished.
        bool isError = false;
        var downloadList = new Dictionary<string, AssetBundleModel.AssetBundleDataInfo>();

        // ダウンロードリストの取得
        var waitListDownload = DownloadCatalog((dllist) =>
        {
            downloadList = dllist;
        },()=>{
            isError = true;
        });

        while (waitListDownload.MoveNext())
        {
            yield return null;
        }

        GameMainObject.GameProgressInformation(string.Empty);

        // ダウンロードリスト取得エラー
        if (isError)
        {
            // An error and an empty download list both send the standby update and return without
            // a progress window or any fade change.
            SendSlotStandby();
            yield break;
        }

        // ダウンロード不要
        if (downloadList == null || downloadList.Count == 0)
        {
            SendSlotStandby();
            yield break;
        }

        // ダウンロード画面を表示
        UIDownloadProgress download_wnd = null;
        WindowManager.PerformedToCreateAndWindow<UIDownloadProgress>((wnd) =>
        {
            download_wnd = wnd;
        }, Window.WindowIndex.DownloadProgress);

        // The window may arrive through the callback on a later frame, so this waits until it is
        // set.
        while (download_wnd == null)
        {
            yield return null;
        }
        
        download_wnd.Open();
        
        // ダウンロード画面表示のためフェードインする
        FadeManager.FadeIn();
        // Fades in so the progress window can be seen, even when this runs in a fade-wait step
        // where the screen is dark.
        while (FadeManager.isFade())
        {
            yield return null;
        }

        // エラーの時        
        download_wnd.ErrorCallback = () =>
        {
        };

        // ダウンロード処理を行う
        var waitAssetBundleDownload = AssetBundleModel.Get().DownloadAssetBundles(download_wnd, downloadList);
        while (waitAssetBundleDownload.MoveNext())
        {
            yield return null;
        }

        // ダウンロードが終了すれば画面は多くの場合遷移するのでフェードアウト
        if (useFadeOut)
	    {
            // Fading out again leaves a fade-wait caller on a dark screen. The hunting-field path
            // passes false, so the screen stays faded in after its download.
            FadeManager.FadeOut();
            while (FadeManager.isFade())
            {
                yield return null;
            }
        }

        // The window is closed only after the fade-out, behind the dark screen.
        download_wnd.ErrorCallback = null;
        download_wnd.Close();
        SendSlotStandby();
        GameMainObject.GameProgressInformation(string.Empty);
    }

    /// <summary>
    /// 猟場クエストのアセットバンドルをダウンロードする
    /// </summary>
    /// <param name="questId">クエストID</param>
    public static IEnumerator DownloadHuntingfieldQuestAssetBundle(GriffonData.QuestIdentifier questId, Action OnComplete)
    {
        // Quests that are not hunting-field quests, or that have no quest data, skip the download.
        // They still send the standby update and call OnComplete in the same frame.
        var info = QuestTableHelper.GetQuestInfo(questId);
        if (info != null && info.is_huntingfield)
        {
            var waitDownload = QuestScene.DonwloadQuestAssetBundle(
                (onComplete, onError) =>
                {
                    return Griffon.Models.AssetBundleModel.Get().GetHuntingfieldQuestAssetBundle(info.assetBundleCatalogId, onComplete, onError);
                }, false);

            while (waitDownload.MoveNext())
            {
                yield return waitDownload.Current;
            }
        }

        SendSlotStandby();
        OnComplete();
    }

    /// <summary>
    /// スタンバイルーム通信
    /// </summary>
    static void SendSlotStandby()
    {
        NetworkManager.SenderCL((sender) =>
        {
            sender.Sendrequest_standbyroom_update_slotmemberstatus(2);
        });
    }
}
