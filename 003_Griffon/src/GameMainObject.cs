/*
 * Acts as the long-lived root object of the game. Awake stores it as the static instance that
 * GetInstance returns and keeps it across scene loads. Start builds the global managers and the
 * common UI, Update and LateUpdate drive those managers each frame, and OnDestroy shuts them down.
 * Most static GoTo methods open a menu window the same way: create the window, close the other
 * menu windows listed by GetCloseUIList, run a same-named IEnumerator by string through MenuEvent,
 * then open the window. It also picks server endpoints for each access point type and world, and
 * cancels and reschedules local notifications whenever the app pauses or quits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// ゲームメイン
/// </summary>
public class GameMainObject : MonoBehaviour
{
    /// <summary>
    /// Keys of the dictionaries built by GetAccessPointList; only W1 and W2 are ever added there,
    /// so looking up None throws KeyNotFoundException.
    /// </summary>
    public enum Worlds
    {
        None,
        W1,
        W2
    }

    //Unityでアクセスポイントセットでどれくらい接続先があるかをみている
    public enum AccessPointType
    {
        /// <summary>
        /// The first group counts up from 0, ending with Prestaging at 6. The later groups have
        /// explicit values from 100 and from 200, so adding a member to the first group never
        /// shifts them.
        /// </summary>
        Shipping = 0,
        Dev1,
        Inhouse,
        GroupTest,
        Staging,
        Review,
        Prestaging,

        /// <summary>
        /// GetAccessPointList has no case for TestCdn, Kr, KrQa, KrShipping, GroupTest or Inhouse;
        /// all of them fall to its default branch and get the inhouse endpoints.
        /// </summary>
        TestCdn = 100,
        Dev2 = 101,
        Dev3 = 102,
        Inhouse2 = 103,
        Inhouse3 = 104,
        LocalServer = 105, // localhost:3000
        Kr = 200,
        KrQa = 201,
        KrShipping = 202,
    }
    
    /// <summary>
    /// Values set on the scene object in the Inspector replace these initializers; the static
    /// ActionSvHost, ActionSvPort and UseFixedActionSv properties read them through the singleton.
    /// </summary>
    [SerializeField]
    private string actionSvHost = "griffon-dev.internal.example";
    [SerializeField]
    private int actionSvPort = 32000;
    [SerializeField]
    private bool useFixedActionSv = false;
    #pragma warning disable 0109 // warning CS0109: The member `GameMainObject.NoahHandle' does not hide an accessible member. The new keyword is not required.
    new
    public NoahHandler NoahHandle;                                      // Noah

    /// <summary>
    /// Both fields stay null until the PushNotificationListener or LocalNotificationListener
    /// property first creates them, so code should go through those properties rather than these
    /// fields.
    /// </summary>
    private PushNotificationListener pushNotificationListener;
    private LocalNotificationListener localNotificationListener;

    /// <summary>
    /// 共通UIのプレハブ
    /// </summary>
    [SerializeField]
    private GameObject commonUIRootPrefab;

    /// <summary>
    /// Instantiated once in GlobalSetUp through CreatePrefab, right after commonUIRootPrefab; if
    /// the reference is left unassigned, CreatePrefab returns null and nothing is created.
    /// </summary>
    [SerializeField]
    private GameObject snapshotManagerPrefab;
    
    //////////////////////////////////////////////////////////////////////
    // セーブファイル設定
    //////////////////////////////////////////////////////////////////////
    // オフラインモード Nox化したときのリストアを考慮して作成している。
    protected bool m_isOfflineMode = false;

    //////////////////////////////////////////////////////////////////////
    // 初期化、アップデート
    //////////////////////////////////////////////////////////////////////

    /// <summary>
    /// シェーダアセットバンドル
    /// </summary>
    private AssetBundle shaderAssetBundle;
    // シェーダオブジェクト
    private GameObject shaderObject;


    /// <summary>
    /// ゲームメインを取得
    /// </summary>
    /// <returns>ゲームメイン</returns>
    private static GameMainObject m_instance = null;

    /// <summary>
    /// シェーダ構築済
    /// </summary>
    public bool IsShaderCreated
    {
        // Only CreateShader sets this to true and only DestroyShader sets it back to false; both
        // methods check it first, so a repeated call does nothing.
        get;
        private set;
    }

    /// <summary>
    /// フォックスリスナを構築済か
    /// </summary>
    private bool isFoxListenerCreated = false;

    /// <summary>
    /// StartPvPの通知タイプ
    /// </summary>
    private enum LocalNotificationCode
    {
        /// <summary>
        /// The per-character stamina ids are 1000 plus the character slot minus one, so slots 1 to
        /// 9 map to ids 1000 to 1008; CancelStaminaNotifications computes each id this way.
        /// </summary>
        StaminaFullSlot1 = 1000,
        StaminaFullSlot2,
        StaminaFullSlot3,
        StaminaFullSlot4,
        StaminaFullSlot5,
        StaminaFullSlot6,
        StaminaFullSlot7,
        StaminaFullSlot8,
        StaminaFullSlot9,
        /// <summary>
        /// A single id that covers the whole user; RegisterStaminaFullLocalNotifications schedules
        /// only this id, never the per-slot ones.
        /// </summary>
        UserStaminaFull = 1050,
        /// <summary>
        /// StartPvPEnd works as an exclusive bound: the PvP cancel and schedule loops use ids 1100
        /// to 1107, which is eight ids and matches BONUS_SPAN_COUNT.
        /// </summary>
        StartPvPBegin = 1100,
        StartPvPEnd = 1108,
    }

    /// <summary>
    /// A plain auto-property with no checks. The three style flags below read it again on every
    /// access, so their answers change as soon as it is reassigned.
    /// </summary>
    public Solleren.Griffon.Network.ROOM_TYPE NowBattleMode { get; set; }
    public bool IsPvPStyleMode
    {
        get
        {
            return (NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.PvPBattle
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.PvPLastBoss
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.PvP2Battle
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.FreeBattle2
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.LimitPvPBattle
                   );
        }
    }
    public bool IsQuestStyleMode
    {
        get
        {
            return (NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.QUEST);
        }
    }
    public bool IsNoGExpMode
    {
        get
        {
            // True only for PvPLastBoss, PvP2Battle and LimitPvPBattle. PvPBattle and FreeBattle2
            // count as PvP style but are not in this set.
            return (NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.PvPLastBoss
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.PvP2Battle
                    || NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.LimitPvPBattle
                   );
        }
    }

    /// <summary>
    /// データ取得 API サーバのホスト名を取得する
    /// </summary>
    public static string ActionSvHost
    {
        get
        {
            // Reads the serialized field through the singleton. Before Awake has set m_instance,
            // GetInstance returns null and this throws NullReferenceException; the same holds for
            // ActionSvPort and UseFixedActionSv.
            return GetInstance().actionSvHost;
        }
    }

    /// <summary>
    /// データ取得 API サーバのポート番号を取得する
    /// </summary>
    public static int ActionSvPort
    {
        get
        {
            return GetInstance().actionSvPort;
        }
    }

    /// <summary>
    /// データ取得 API サーバと固定して通信を行うフラグを取得する
    /// </summary>
    public static bool UseFixedActionSv
    {
        get
        {
            return GetInstance().useFixedActionSv;
        }
    }

    //////////////////////////////////////////////////////////////////////
    // 画面遷移関連
    //////////////////////////////////////////////////////////////////////

    #region チャットロビー・クエスト選択など
    public static bool GoToHomeTop()
    {
        // HomeScene is checked first, so when both scene instances exist only HomeScene.ToTop
        // runs. A false return means neither scene was found and nothing was done.
        if (MonoInstance<HomeScene>.GetInstance() != null)
        {
            MonoInstance<HomeScene>.GetInstance().ToTop();
            return true;
        }
        if (MonoInstance<ChatRoomScene>.GetInstance() != null)
        {
            MonoInstance<ChatRoomScene>.GetInstance().ToTop();
            return true;
        }
        return false;
    }

    /// <summary>
    /// OnResult is set to GoToChatLobby, so the lobby request starts only once the jump event
    /// reports its result; if it never reports, no lobby request follows.
    /// </summary>
    public static void GoToHome()
    {
        // 「ホーム画面に戻る」はチャットロビー表示
        new EventTrigger { OnResult = GoToChatLobby }.Event_Scene_Home_Jomp();
    }
    
    public static void GoToMyRoom()
    {
        // GoToMyRoom and GoToBattle request scenes by string name, so renaming either scene means
        // changing these strings as well.
        SceneManager.RequestScene("HomeScene");
    }
    
    public static void GoToBattle()
    {
        SceneManager.RequestScene("BattleScene");
    }

    // タイトルへ戻る
    public static void GoToTitle()
    {
        TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
    }

    // チャットロビーへ
    public static void GoToChatLobby()
    {
        // Two steps: the model first asks for a suggested room, and only in its callback connects
        // in NormalRoom mode. The overload below differs only in joining the given channel instead
        // of a suggested room.
        Griffon.Models.ChatRoomModel.Get().RequestSuggestRoom(() =>
        {
            Griffon.Models.ChatRoomModel.Get().ConnectChatRoom(Griffon.Models.ChatRoomModel.ChatRoomMode.NormalRoom);
        });
    }
    
    public static void GoToChatLobby(Solleren.Griffon.Network.ChannelInfo info)
    {
        Griffon.Models.ChatRoomModel.Get().RequestJoinToChannel(info, () =>
        {
            Griffon.Models.ChatRoomModel.Get().ConnectChatRoom(Griffon.Models.ChatRoomModel.ChatRoomMode.NormalRoom);
        });
    }

    public static void GoToGuildChatLobby()
    {
        // No exclusion is passed, so every menu window in the GetCloseUIList set is closed.
        // MenuEvent then runs GoToGuildRoom by name; only after that coroutine ends is the guild
        // channel joined and connected in GuildRoom mode.
        WindowManager.Close(GetCloseUIList());
        GetInstance().MenuEvent("GoToGuildRoom", () =>
        {
            Griffon.Models.ChatRoomModel.Get().RequestJoinToGuildChannel(() =>
            {
                Griffon.Models.ChatRoomModel.Get().ConnectChatRoom(Griffon.Models.ChatRoomModel.ChatRoomMode.GuildRoom);
            });
        });
    }

    public IEnumerator GoToGuildRoom()
    {
        // Finishes only when the guild-room home event calls its trigger's OnResult.
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeGuildRoom(); }));
    }

    /// <summary>
    /// HomeSceneのイベントを折り上げてのウィンドウ生成に対応するためのCoroutine
    /// </summary>
    public static IEnumerator HomeEvent(System.Action<EventTrigger> OnNotify)
    {
        // OnNotify must fire an event on the trigger it is given. The loop below ends only when
        // that event invokes OnResult, so a handler that never reports keeps this coroutine, and
        // every coroutine yielding on it, waiting forever.
        bool event_end = false;
        var trigger = new EventTrigger();
        trigger.OnResult = () => event_end = true;

        OnNotify(trigger);

        // ユーザの反応を待つ
        while (!event_end)
        {
            // Yielding a value that is not one of Unity's yield instructions waits one frame, so
            // returning false simply checks the flag once per frame.
            yield return false;
        }
    }

    public void MenuEvent(string routineName, System.Action onFinish)
    {
        // routineName goes to the string overloads of StopCoroutine and StartCoroutine, which look
        // up a method on this component by name. It must name a parameterless IEnumerator method
        // of this class, such as GoToMailEvent, so renaming one of those methods breaks its menu
        // without any compile error. A null or empty name skips the wait and calls onFinish at
        // once, on the caller's stack.
        if (!string.IsNullOrEmpty(routineName))
        { // メソッドでつくったコルーチンは止めないと２回呼ばれる
            StopCoroutine(routineName);
            StartCoroutine(MenuEventCoroutine(routineName,onFinish));
        }
        else
        {
            onFinish();
        }
    }

    /// <summary>
    /// onFinish runs only after the named coroutine has finished, so a routine that waits on a
    /// model refresh or a home event delays the window opening for that whole time.
    /// </summary>
    private IEnumerator MenuEventCoroutine(string routineName, System.Action onFinish)
    {
        yield return StartCoroutine(routineName);
        onFinish();
    }
    #endregion チャットロビー・クエスト選択など

    #region shop

    #region 倉庫

    public static void GoToSynthesis()
    {
        // Shared menu pattern: PerformedToCreateAndWindow passes the created window to this
        // callback, and GetCloseUIList closes the other menu windows while sparing SynthesisMenu.
        // MenuEvent then runs GoToSynthesisEvent by name, and the window is opened only after that
        // coroutine ends.
        WindowManager.PerformedToCreateAndWindow<SynthesisWindow>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.SynthesisMenu));
            GetInstance().MenuEvent("GoToSynthesisEvent", () =>
            {
                WindowBase.OpenWnd(window);
            });
        }, Window.WindowIndex.SynthesisMenu);
    }

    public IEnumerator GoToSynthesisEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    #endregion 倉庫

    #region クエスト


    /// <summary>
    /// Callers set QuestManager.OpenAreaType, and AreaId where needed, before calling; GoToQuest
    /// reads none of it itself, because the singleton carries that state into the quest window. The
    /// window is created only inside the callback of CheckPartyForBattle.
    /// </summary>
    static private void GoToQuest(bool is_debug)
    {
        Griffon.Models.InstancePartyModel.Get().CheckPartyForBattle(() => {
        WindowManager.PerformedToCreateAndWindow<QuestScene>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.QuestMenu));
            GetInstance().MenuEvent("GoToQuestEvent", () =>
            {
                WindowBase.OpenWnd(window);
                // IsDebugMode is assigned only after OpenWnd returns, so code that runs inside
                // OpenWnd still sees the value from the previous call. Every entry except
                // GoToNormalQuest passes false here.
                SingletonClass<QuestManager>.GetInstance().IsDebugMode = is_debug;
            });
        }, Window.WindowIndex.QuestMenu); });
    }
    public static void CloseQuest()
    {
            // Closes only the quest window; the other menu windows and the QuestManager state are
            // left as they are.
            WindowManager.Close(Window.WindowIndex.QuestMenu);


    }
    //ノーマルモードクエスト(is_debugを渡しているところはデバックメニューだけらしい
    public static void GoToNormalQuest(bool is_debug)
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType     = QuestManager.OPEN_AREA_TYPE.NORMAL;
        GoToQuest(is_debug);
    }
    //ギルドクエスト
    public static void GoToGuildQuest()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType   = QuestManager.OPEN_AREA_TYPE.GUILD_QUEST;
        GoToQuest(false);
    }
    //デイリークエスト
    public static void GoToDailyQuest()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.DAILY_QUEST;
        GoToQuest(false);
    }
    //イベントクエスト
    public static void GoToEventQuest()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.EVENT_QUEST;
        GoToQuest(false);
    }
    //プレイヤークエスト
    public static void GoToSharedMonster()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.SHARED_MONSTER_QUEST;
        GoToQuest(false);
    }
    //ジョブチェンジクエスト(Demoの追加クエストに実装されていたらしいが過去のもの)
    public static void GoToJobChangeQuest()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.JOB_CHANGE_QUEST;
        GoToQuest(false);
    }
    //ジョブ教習クエスト(ジョブチェンジのタンケ版?)
    public static void GoToJobSwitchQuest()
    {
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.JOB_SWITCH_QUEST;
        GoToQuest(false);
    }

    public static void GoToTargetArea(GriffonData.QuestAreaIdentifier area)
    {
        // Only GoToTargetArea and GoToSpecialQuestArea set AreaId, so the other quest entries
        // leave the last stored area id in the singleton.
        SingletonClass<QuestManager>.GetInstance().AreaId   = area;
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.TARGET_AREA;
        GoToQuest(false);
    }

    public static void GoToSpecialQuestArea(GriffonData.QuestAreaIdentifier area)
    {
        SingletonClass<QuestManager>.GetInstance().AreaId   = area;
        SingletonClass<QuestManager>.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.SPECIAL_QUEST;

        GoToQuest(false);
    }

    public IEnumerator GoToQuestEvent()
    {
        // Runs four home events one after another. Each HomeEvent waits for its own OnResult, so
        // the quest window opens only after all four have reported, in this order.
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeGuildQuest(); }));
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeEventQuest(); }));
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeEventMonster(); }));
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeSP1Quest(); }));
    }

    #endregion クエスト

    #region Warehouse//ほぞん（倉庫）

    public static void GoToWarehouse()
    {
        WindowManager.PerformedToCreateAndWindow<WarehouseWindow>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.Warehouse));
            GetInstance().MenuEvent("GoToWarehouseEvent", () =>
            {
                WindowBase.OpenWnd(window);
            }); 
        }, Window.WindowIndex.Warehouse);
    }

    public IEnumerator GoToWarehouseEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    #endregion

    /// <summary>
    /// 装備画面（武器強化など）
    /// </summary>
    public static void GoToEquipment()
    {
        WindowManager.PerformedToCreateAndWindow<UIEquipmentTopMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.EquipmentTopMenu));
            GetInstance().MenuEvent("GoToEquipmentEvent", () =>
            {
                WindowBase.OpenWnd(window);
            }); 
        }, Window.WindowIndex.EquipmentTopMenu);
    }

    public IEnumerator GoToEquipmentEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    /// <summary>
    /// ギルド　ウィンドウタイプうんぬん
    /// </summary>
    public static void GoToGuild(UIGuildMenu.GuildDisplayType? display_type)
    {
        WindowManager.PerformedToCreateAndWindow<UIGuildMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.GuildMenu));
            GetInstance().MenuEvent("GoToGuildEvent", () =>
            {
                // A null display_type opens the Top view. The type is set before OpenWnd, so the
                // window opens already showing it.
                if (display_type.HasValue)window.displayType = display_type.Value;
                else window.displayType = UIGuildMenu.GuildDisplayType.Top;
                WindowBase.OpenWnd(window);
            });
        },Window.WindowIndex.GuildMenu);
    }

    public IEnumerator GoToGuildEvent()
    {
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeGuild(); }));
    }

    /// <summary>
    ///  ウィンドウタイプうんぬん
    /// </summary>
    public static void GoToGuildBoard(bool is_guild_open)
    {
        WindowManager.PerformedToCreateAndWindow<UIGuildBoardMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.GuildBoardMenu));
            GetInstance().MenuEvent("GoToGuildBoardEvent", () => 
            {
                window.IsGuildOpen = is_guild_open;
                WindowBase.OpenWnd(window);
            });      
        },Window.WindowIndex.GuildBoardMenu);
    }

    public IEnumerator GoToGuildBoardEvent()
    {
        // Ends at once and adds no wait; its only job is to give MenuEvent a method with this name
        // to start. The other event coroutines made only of yield break play the same role.
        yield break;
    }

    public static void GoToVs()
    {
        // Like GoToQuest, the versus window is created only inside the callback of the party
        // check.
        Griffon.Models.InstancePartyModel.Get().CheckPartyForBattle(() => {
        WindowManager.PerformedToCreateAndWindow<UIVsMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.VsMenu));
            GetInstance().MenuEvent("GoToVsEvent", () =>
            {
                WindowBase.OpenWnd(window);
            });
        }, Window.WindowIndex.VsMenu); });
    }

    /// <summary>
    /// Runs three steps in order: a settings request with an empty result handler, a wait for the
    /// FirstUpdate item refresh, then the guild-battle home event. The versus window opens only
    /// after all three have finished.
    /// </summary>
    public IEnumerator GoToVsEvent()
    {
        //【注意！】ギルドバトル解禁時のフラグ・値を取得するのに必要
        yield return StartCoroutine(Griffon.Models.SettingsModel.Get().RequestAndWait(_ => { }));
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.FirstUpdate));
        yield return StartCoroutine(HomeEvent((obj) => { obj.Event_Scene_HomeGuildBattle(); }));
    }

    #region ショップ

    /// <summary>
    /// ガチャ画面の呼び出し
    /// </summary>
    public static void GoToGacha()
    {
        // Each overload fills in one default and passes the call on: no arguments means the Top
        // view, and no event position leaves SelectedEventPosition untouched.
        GoToGacha(UIGachaMenu.GachaDisplayType.Top);
    }

    /// <summary>
    /// ガチャ画面の呼び出し
    /// </summary>
    /// <param name="disp_type">ガチャ画面の表示タイプ</param>
    public static void GoToGacha(UIGachaMenu.GachaDisplayType disp_type)
    {
        GoToGacha(disp_type, null);
    }

    /// <summary>
    /// ガチャ画面の呼び出し
    /// </summary>
    /// <param name="disp_type">ガチャ画面の表示タイプ</param>
    /// <param name="eventPosition">限定ガチャの場合、開くepisodeLayoutId</param>
    public static void GoToGacha(UIGachaMenu.GachaDisplayType disp_type, GriffonData.LOTTERY_POSITION? eventPosition)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.GachaMenu));
            GetInstance().MenuEvent("GoToGachaEvent", () => 
            {
                window.displayType = disp_type;
                // SelectedEventPosition is assigned only when a position was given; otherwise the
                // window keeps whatever value it already holds.
                if (eventPosition != null)
                {
                    window.SelectedEventPosition = (GriffonData.LOTTERY_POSITION)eventPosition;
                }
                WindowBase.OpenWnd(window);
                // The shop BGM starts after OpenWnd, inside the MenuEvent callback, so it begins
                // only once GoToGachaEvent has finished.
                SoundManager.CrossFadeBGM(Sound.BGM.Shop);
            });
        },Window.WindowIndex.GachaMenu);
    }

    /// <summary>
    /// Waits for two item refreshes in a fixed order, FirstUpdate and then HomeUpdate; the second
    /// wait starts only after the first one ends.
    /// </summary>
    public IEnumerator GoToGachaEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.FirstUpdate));
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    /// <summary>
    /// ショップ
    /// </summary>
    public static void GoToShop()
    {
        // The default handler takes over the opening: it sets ShopSelect and calls the window's
        // own Open instead of WindowBase.OpenWnd.
        GoToShop((shop) =>
        {
            shop.DisplayType = UIShopMenu.ShopDisplayType.ShopSelect;
            shop.Open();
        });
    }

    /// <summary>
    /// ショップ
    /// </summary>
    /// <param name="NotifyOpen">ShopWindowが作成された時に呼ばれる</param>
    public static void GoToShop(Action<UIShopMenu> NotifyOpen)
    {
        WindowManager.PerformedToCreateAndWindow<UIShopMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.ShopMenu));
            GetInstance().MenuEvent("GoToShopEvent", () =>
            {
                // With a handler, opening the window is left entirely to that handler; without
                // one, the window opens through OpenWnd with its current DisplayType. The shop BGM
                // cross-fade runs in both cases.
                if (NotifyOpen != null)
                {
                    NotifyOpen(window);
                }
                else
                {
                    WindowBase.OpenWnd(window);
                }
                SoundManager.CrossFadeBGM(Sound.BGM.Shop);
            });
        },Window.WindowIndex.ShopMenu);
    }

    public IEnumerator GoToShopEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }
    #endregion

    public static void GoToSkillMenu()
    {
        WindowManager.PerformedToCreateAndWindow<UISkillMenu>((window) =>
        {
            // This excludes SkillMenu, so the window that was just created stays open. The
            // window opens at once, without going through MenuEvent.
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.SkillMenu));
            WindowBase.OpenWnd(window);
            SoundManager.CrossFadeBGM(Sound.BGM.Home);
        }, Window.WindowIndex.SkillMenu);
    }

    public static void GoToSkillSetting()
    {
        WindowManager.PerformedToCreateAndWindow<UISkill>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.SkillSetting));
            GetInstance().MenuEvent("GoToSkillSettingEvent", () =>
            {
                // SetupModel runs after the HomeUpdate item wait in GoToSkillSettingEvent and
                // before OpenWnd.
                window.SetupModel();
                WindowBase.OpenWnd(window);
                SoundManager.CrossFadeBGM(Sound.BGM.Home);
            });    
        }, Window.WindowIndex.SkillSetting);
    }

    public IEnumerator GoToSkillSettingEvent()
    {
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    #region メール

    public static void GoToMail()
    {
        WindowManager.PerformedToCreateAndWindow<UIMailMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.MailMenu));
            GetInstance().MenuEvent("GoToMailEvent", () =>
            {
                WindowBase.OpenWnd(window);
            });    
        },Window.WindowIndex.MailMenu);
    }

    // ホーム選択から
    public IEnumerator GoToMailEvent()
    {
        // 取扱アイテムの更新を待つ
        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate));
    }

    #endregion メール

    #region Ranking//ほぞん（ランキング）

    public static void GoToRanking(UIRankingMenu.RankingOpenType open_type)
    {
        WindowManager.PerformedToCreateAndWindow<UIRankingMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.RankingMenu));
            GetInstance().MenuEvent("GoToRankingEvent", () =>
            {
                window.OpenType = open_type;
                WindowBase.OpenWnd(window);
            });     
        }, Window.WindowIndex.RankingMenu);
    }

    // ホーム選択から
    public IEnumerator GoToRankingEvent()
    {
        yield break;
    }

    #endregion ランキング//ほぞん（ランキング）

    // ここからChatRoom //ほぞん（チャット）

    public static void GoToChatRoom()
    {
        WindowManager.PerformedToCreateAndWindow<ChatRoomMenuWindow>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.ChatRoomMenu));
            GetInstance().MenuEvent("GoToChatRoomEvent", () =>
            {
                WindowBase.OpenWnd(window);
            });
        }, Window.WindowIndex.ChatRoomMenu);
    }

    // ホーム選択から
    public IEnumerator GoToChatRoomEvent()
    {
        yield break;
    }

    // ここまで // ほぞん（チャット）

    #region フレンド

    public static void GoToFriend()
    {
        WindowManager.PerformedToCreateAndWindow<UIFriendMenu>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.FriendMenu));
            GetInstance().MenuEvent("GoToFriendEvent", () =>
            {
                WindowBase.OpenWnd(window);
            });
        }, Window.WindowIndex.FriendMenu);
    }

    // ホーム選択から
    public IEnumerator GoToFriendEvent()
    {
        yield break;
    }

    #endregion フレンド

    #region 称号

    public static void GoToAchievement()
    {
        WindowManager.PerformedToCreateAndWindow<UIAchievementListWindow>((window) =>
        {
            WindowManager.Close(GetCloseUIList(Window.WindowIndex.AchievementList));
            GetInstance().MenuEvent("GoToAchievementEvent", () =>
            { 
                window.Setup();
                WindowBase.OpenWnd(window);
            });       
        }, Window.WindowIndex.AchievementList);
    }

    public IEnumerator GoToAchievementEvent()
    {
        yield break;
    }

    #endregion リーダー（称号）

    #endregion

    #region なぞ


    /// <summary>
    /// これ，なんで指定した windows のみを除外するのだろう
    /// </summary>
    /// <param name="exclusion_windows"></param>
    /// <returns></returns>
    public static Window.WindowIndex[] GetCloseUIList(params Window.WindowIndex[] exclusion_windows)
    {
        // Starts from a fixed set of 18 window indexes and drops each excluded one, so
        // GetCloseUIList(Window.WindowIndex.QuestMenu) returns the other 17. List.Remove ignores
        // an index that is not in the set and removes only one copy, so an unlisted or repeated
        // exclusion changes nothing; with no arguments all 18 are returned. Permanent is in the
        // set, so it is closed along with the others unless a caller excludes it.
        var win_list = new List<Window.WindowIndex>();
        win_list.Add(Window.WindowIndex.Permanent);
        win_list.Add(Window.WindowIndex.Warehouse);
        win_list.Add(Window.WindowIndex.EquipmentTopMenu);
        win_list.Add(Window.WindowIndex.EquipmentMenu);
        win_list.Add(Window.WindowIndex.FeedDisplay);
        win_list.Add(Window.WindowIndex.GuildMenu);
        win_list.Add(Window.WindowIndex.GuildBoardMenu);
        win_list.Add(Window.WindowIndex.QuestMenu);
        win_list.Add(Window.WindowIndex.VsMenu);
        win_list.Add(Window.WindowIndex.GachaMenu);
        win_list.Add(Window.WindowIndex.SynthesisMenu);
        win_list.Add(Window.WindowIndex.SkillMenu);
        win_list.Add(Window.WindowIndex.ShopMenu);
        win_list.Add(Window.WindowIndex.MailMenu);
        win_list.Add(Window.WindowIndex.RankingMenu);
        win_list.Add(Window.WindowIndex.ChatRoom);
        win_list.Add(Window.WindowIndex.FriendMenu);
        win_list.Add(Window.WindowIndex.AchievementList);

        foreach(var win in exclusion_windows)
        {
            win_list.Remove(win);
        }

        return win_list.ToArray();
    }

    #endregion なぞ


	/// <summary>
	/// バージョン情報の設定
	/// </summary>
	private static Griffon.ClientVersion version = new Griffon.ClientVersion(2,10,0,0,"1.1");

	/// <summary>
	/// 起動時のアクセスポイント
	/// </summary>
	public AccessPointType StartupAccessPoint
	{
		get;
		set;
	}

	/// <summary>
	/// 現在選択しているアクセスポイント
	/// </summary>
	public AccessPoint SelectingAccessPoint
	{
		get;
		private set;
	}

	/// <summary>
	/// assetバンドルのダウンロードリスト取得URL
	/// </summary>
	/// <returns>URL文字列</returns>
	public string GetAssetBundleDownloadListURL()
	{
		// SelectingAccessPoint is set only by UpdateAccessPoint; before that call it is null and
		// this throws NullReferenceException. The list file name is appended to the platform
		// folder built by the AccessPoint constructor.
		return SelectingAccessPoint.AssetBundleUrl + "/AssetBundleDownloadList.txt";
	}

	public bool IsShowedLeaflet
	{
		get;
		set;
	}

	/// <summary>
	/// アクセスポイント
	/// </summary>
	public class AccessPoint
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AccessPoint(string name, string webUrl, string webHttpsUrl, string assetBundleUrl)
		{
			// httpsURLの指定がない場合はhttpと同じものを使用
			if (webHttpsUrl == null)
			{
				// Entries given only an http address, such as the inhouse ones, end up with the
				// same URL in WebUrl and WebHttpsUrl.
				webHttpsUrl = webUrl;
			}
			// assetバンドル取得URLの指定がない場合はgriffon webと同じものを使用
			if (assetBundleUrl == null)
			{
				assetBundleUrl = webUrl;
			}

			ConnectionName = name;
			// The platform folder is appended once, here. For a base B the result is B +
			// "/AssetBundle/Android/", and when no asset bundle base is given, B is the web URL.
			AssetBundleUrl = assetBundleUrl + "/AssetBundle/" + GetPlatformName() + "/";
			WebUrl = webUrl;
			WebHttpsUrl = webHttpsUrl;
		}

		/// <summary>
		/// プラットフォーム名の取得
		/// </summary>
		/// <returns>プラットフォーム名</returns>
		public static string GetPlatformName()
		{
		    // Returns a fixed name without checking the runtime platform, so every build uses the
		    // Android asset bundle folder.
		    return "Android";
		}

		/// <summary>
		/// Web URL
		/// </summary>
		public string WebUrl { get; private set; }
		/// <summary>
		/// Web https URL
		/// </summary>
		public string WebHttpsUrl { get; private set; }
		/// <summary>
		/// アセットバンドルURL
		/// </summary>
		public string AssetBundleUrl { get; private set; }

		/// <summary>
		/// 接続先名
		/// </summary>
		public string ConnectionName { get; private set; }
	}
	/// <summary>
	/// Builds a new dictionary on every call, always keyed by W1 and W2 only. Any type without its
	/// own case gets the inhouse endpoints from the default branch. Entries that pass null as the
	/// asset bundle URL load their bundles from the web server address, through the constructor
	/// fallback.
	/// </summary>
	public Dictionary<Worlds, AccessPoint> GetAccessPointList(AccessPointType type)
    {
        switch (type)
        {
        case AccessPointType.Shipping:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("shipping w1", "http://prd-api.game-server.example:80", "https://prd-api.game-server.example:443", "http://dl.game-cdn.example/griffon")},
                {Worlds.W2, new AccessPoint("shipping w2", "http://prd-api2.game-server.example:80", "https://prd-api2.game-server.example:443", "http://dl.game-cdn.example/griffon")},
            };
        case AccessPointType.Staging:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("staging w1", "http://stg-api.game-server.example:80", "https://stg-api.game-server.example:443", "http://dl.game-cdn.example/griffon/s")},
                {Worlds.W2, new AccessPoint("staging w2", "http://stg-api2.game-server.example:80", "https://stg-api2.game-server.example:443", "http://dl.game-cdn.example/griffon/s")},
            };
        case AccessPointType.Dev1:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("dev1 w1", "http://dev-01.game-server.example:80", "https://dev-01.game-server.example:443", null)},
                {Worlds.W2, new AccessPoint("dev1 w2", "http://dev-01.game-server.example:80", "https://dev-01.game-server.example:443", null)},
            };
        case AccessPointType.Review:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("review w1", "http://qa.game-server.example:80", "https://qa.game-server.example:443", null)},
                {Worlds.W2, new AccessPoint("review w2", "http://review2.game-server.example:80", "https://review2.game-server.example:443", null)},
            };
        case AccessPointType.Prestaging:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("prestaging w1", "http://qa2.game-server.example:80", "https://qa2.game-server.example:443", null)},
                {Worlds.W2, new AccessPoint("prestaging w2", "http://prestg2.game-server.example:80", "https://prestg2.game-server.example:443", null)},
            };
        case AccessPointType.Dev2:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("dev2 w1", "http://dev-02.game-server.example:80", "https://dev-02.game-server.example:443", null)},
                {Worlds.W2, new AccessPoint("dev2 w2", "http://dev-02.game-server.example:80", "https://dev-02.game-server.example:443", null)},
            };
        case AccessPointType.Dev3:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("dev3 w1", "http://dev-03.game-server.example:80", "https://dev-03.game-server.example:443", null)},
                {Worlds.W2, new AccessPoint("dev3 w2", "http://dev-03.game-server.example:80", "https://dev-03.game-server.example:443", null)},
            };
        case AccessPointType.Inhouse2:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("inhouse2 w1", "http://griffon2-dev.internal.example:80", null, null)},
                {Worlds.W2, new AccessPoint("inhouse2 w2", "http://griffon2-dev.internal.example:80", null, null)},
            };
        case AccessPointType.Inhouse3:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("inhouse3 w1", "http://griffon3-dev.internal.example:80", null, null)},
                {Worlds.W2, new AccessPoint("inhouse3 w2", "http://griffon3-dev.internal.example:80", null, null)},
            };
        // The web URL has no scheme. The asset bundle base is given separately, so bundles are not
        // taken from the local address.
        case AccessPointType.LocalServer:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("localhost w1", "localhost:3000", null, "http://griffon-dev.internal.example")},
                {Worlds.W2, new AccessPoint("localhost w2", "localhost:3000", null, "http://griffon-dev.internal.example")},
            };
        default:
            return new Dictionary<Worlds, AccessPoint>
            {
                {Worlds.W1, new AccessPoint("inhouse w1", "http://griffon-dev.internal.example:80", null, null)},
                {Worlds.W2, new AccessPoint("inhouse w2", "http://griffon-dev.internal.example:80", null, null)},
            };
        }
    }

    /// <summary>
    /// アクセスポイントの更新
    /// </summary>
    /// <param name="type">アクセスポイントタイプ</param>
    public void UpdateAccessPoint(AccessPointType type)
    {
        // The one-argument form always selects world W1.
        UpdateAccessPoint(type, Worlds.W1);
    }

    /// <summary>
    /// アクセスポイントの更新
    /// </summary>
    /// <param name="type">アクセスポイントタイプ</param>
    public void UpdateAccessPoint(AccessPointType type, Worlds world)
    {
        //設定
        SelectingAccessPoint = GetAccessPointList(type)[world];

        // SelectingAccessPoint is replaced first. If a Web interface already exists, WebAPISetup
        // rebuilds it so that later requests use the new endpoint; if the NetworkManager or its
        // Web is missing, only the selection changes. A world that is not in the dictionary, such
        // as Worlds.None, throws before anything has changed.
        var NetMgr = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
        if (NetMgr != null && NetMgr.Web != null)
        {
            NetMgr.WebAPISetup();
        }
    }
    
    /// <summary>
    /// WebAPIの生成
    /// </summary>
    /// <returns>WebAPIインスタンス</returns>
    public WebAPI CreateWebAPI()
    {
        // Passes this component's StartCoroutine as a delegate, so the WebAPI's coroutines run on
        // this persistent object. It reads SelectingAccessPoint, so UpdateAccessPoint must have
        // run first.
        return new WebAPI(StartCoroutine, SelectingAccessPoint.WebUrl, SelectingAccessPoint.WebHttpsUrl);
    }

    /// <summary>
    /// 再起動時の処理
    /// </summary>
    public void OnRestart()
    {
		// 暗転したら、サーバから情報を取りすぎているため、ApplicationQuitからの処理を再起動を見て現状取得している情報のみサーバに転送する
        Griffon.Models.AccountModel.Get().OnRestart();
		
        SoundManager.StopBGM(true);
        TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
    }

    /// <summary>
    /// 外部リンクジャンプ後の遷移先シーンによる遷移先指示
    /// </summary>
    /// <param name="TargetScene">遷移先シーン型への変換文字列</param>
    public void OnTransition(string TargetScene)
    {
        // An unknown or mistyped code becomes NONE through SceneCodeToType, so it leads to the
        // title scene instead of throwing.
        Solleren.Griffon.Network.SCENE destination = SceneCodeToType(TargetScene);

        switch (destination)
        {
            case Solleren.Griffon.Network.SCENE.NONE:
            case Solleren.Griffon.Network.SCENE.TUT:
            case Solleren.Griffon.Network.SCENE.LOG:
                TitleScene.InitializeScene = TitleScene.InitializeSceneType.Title;
                SceneManager.RequestScene("TitleScene");
                break;
            case Solleren.Griffon.Network.SCENE.NEWS:
            	StartCoroutine(GotoTitleNews());
                break;
            case Solleren.Griffon.Network.SCENE.ITEM:
            case Solleren.Griffon.Network.SCENE.SKILL:
            case Solleren.Griffon.Network.SCENE.TREE:
            case Solleren.Griffon.Network.SCENE.RENTAL_STAGE:
            case Solleren.Griffon.Network.SCENE.RENTAL_STAGE_BUY:
            case Solleren.Griffon.Network.SCENE.SHOP:
            case Solleren.Griffon.Network.SCENE.SHOP_FC:
            case Solleren.Griffon.Network.SCENE.TOP:
            case Solleren.Griffon.Network.SCENE.MYROOM:
            case Solleren.Griffon.Network.SCENE.QUEST:
            case Solleren.Griffon.Network.SCENE.RANKING:
            case Solleren.Griffon.Network.SCENE.CHAT_ROOM:
            case Solleren.Griffon.Network.SCENE.MAIL_BOX:
            // 実装の古い UnityWeb.SCENE_MY_WEAPON, UnityWeb.SCENE_PARTY, UnityWeb.SCENE_CONFIG, UnityWeb.SCENE_TIP はよく分からんので最後のページに行くように変えといた
            case Solleren.Griffon.Network.SCENE.WEAPON:
            case Solleren.Griffon.Network.SCENE.MEMBER:
            case Solleren.Griffon.Network.SCENE.CONFIG:
            case Solleren.Griffon.Network.SCENE.TIP:
                // Every in-game destination lands on the home top, not on the named screen.
                // Without a HomeScene instance, the title scene is loaded instead.
                if (MonoInstance<HomeScene>.GetInstance() != null)
                {
                    GoToHomeTop();
                }
                else
                {
                    TitleScene.InitializeScene = TitleScene.InitializeSceneType.Title;
                    SceneManager.RequestScene("TitleScene");
                }
                break;
            // SCENE values that are not listed in any case are ignored, and no transition happens.
            default:
                break;
        }
    }
    
    /// <summary>
    /// webからの指定文字列の変換
    /// </summary>
    private Solleren.Griffon.Network.SCENE SceneCodeToType(string TargetScene)
    {
        try
        {
            // This Enum.Parse overload is case-sensitive, so "shop" does not match SHOP. A numeric
            // string parses even when no member has that value, and then falls to the default
            // branch. Every failure, including a null argument, ends in the catch and returns
            // NONE.
            return (Solleren.Griffon.Network.SCENE)Enum.Parse(typeof(Solleren.Griffon.Network.SCENE), TargetScene);
        }
        catch
        {
            return Solleren.Griffon.Network.SCENE.NONE;
        }
    }

    /// <summary>
    /// タイトル起動からのお知らせ表示
    /// </summary>
    /// <returns></returns>
    private IEnumerator GotoTitleNews()
    {
        TitleScene.InitializeScene = TitleScene.InitializeSceneType.Title;
        SceneManager.RequestScene("TitleScene");

        // Waits frame by frame for the scene change to finish, then polls once per frame until a
        // Login window exists. If that window never appears, the coroutine keeps polling; because
        // it runs on this persistent object, it survives the scene load.
        while(!SceneManager.IsSceneChangeFinished())
        {
            yield return null;
        }

        LoginWindow login = null;
        while(true)
        {
            var wnd = WindowManager.GetWindow(Window.WindowIndex.Login);
            if(wnd == null)
            {
                yield return null;
                continue;
            }
            else
            {
                // A window at the Login index that is not a LoginWindow gives null here, and the
                // coroutine then ends without showing the news.
                login = wnd as LoginWindow;
                break;
            }
        }

        if (login == null)
        {
            yield break;
        }

        // SendMessage calls ShowMaintenanceNews by name on the components of the login window's
        // GameObject, so renaming that method breaks this call without any compile error.
        login.SendMessage("ShowMaintenanceNews");
    }

	/// <summary>
	/// PushNotificationListenerを取得（必要に応じて生成する）
	/// </summary>
	private PushNotificationListener PushNotificationListener
	{
		get
		{
			// Unity's overloaded == also treats a destroyed component as null, so a listener
			// destroyed elsewhere is replaced by a new GameObject. The three handlers are attached
			// only when a listener is created, so each listener gets them exactly once.
			if (pushNotificationListener == null) {
				GameObject go = new GameObject(typeof(PushNotificationListener).Name);
				if (go != null) {
					this.pushNotificationListener = go.AddComponent<PushNotificationListener>();
					// DontDestroyOnLoad on the component keeps its whole GameObject alive across
					// scene loads, just like this object.
					DontDestroyOnLoad(this.pushNotificationListener);

					this.pushNotificationListener.OnRegistered += this.OnRegisteredPushNotification;
					this.pushNotificationListener.OnUnregistered += this.OnUnregisteredPushNotification;
					this.pushNotificationListener.OnNotification += this.OnPushNotification;
				}
			}

			return this.pushNotificationListener;
		}
	}

	/// <summary>
	/// プッシュ通知の登録を実施
	/// </summary>
	/// <param name="onFinished">登録処理成功後のコールバック</param>
	public void RegisterPushNotification(System.Action onFinished)
	{
		// Marks push setup as done and asks for the config to be written before deciding what to
		// do. Registration happens if either the PvP invite setting or the guild chain-bonus
		// setting is on; with both off, any existing registration is removed.
		var config = Config.GetGameConfig();
		config.isInitializedPushNotification = true;
		config.WriteRequest = true;

		if(config.isEnablePushNotificationInvitePvP || config.isEnablePushNotificationGuildQuestFullChainBonus)
		{
			this.PushNotificationListener.PushNotification.Register();
		}
		else
		{
			UnregisterPushNotification();
		}

		// onFinished does not wait for OnRegisteredPushNotification; it runs as soon as Register
		// or Unregister returns.
		if(onFinished != null)
		{
			onFinished();
		}
	}

	/// <summary>
	/// プッシュ通知の登録を解除
	/// </summary>
	public void UnregisterPushNotification()
	{
		this.PushNotificationListener.PushNotification.Unregister();
	}

	/// <summary>
	/// プッシュ通知の登録情報をクリア
	/// </summary>
	public void ClearPushNotification()
	{
		this.PushNotificationListener.PushNotification.Clear();
	}

	/// <summary>
	/// プッシュ通知を登録した際のイベント
	/// </summary>
	/// <param name="registerId">プッシュ通知のID</param>
	private void OnRegisteredPushNotification(string registerId)
	{
		// Both listener callbacks report to the server through SendAndroidRegisterId: a new id is
		// sent as it is, while an unregister sends null in place of an id.
		SendAndroidRegisterId(registerId);
	}

	/// <summary>
	/// プッシュ通知を登録解除した際のイベント
	/// </summary>
	/// <param name="unregisterId">プッシュ通知の解除ID</param>
	private void OnUnregisteredPushNotification(string unregisterId)
	{
		SendAndroidRegisterId(null);
	}
    
    private void OnPushNotification(string arg0, string arg1)
	{
	}
	
    private void SendAndroidRegisterId(string registerId)
	{
		// Builds the update request with an empty completion handler, so its result is never
		// checked, and hands it to the Web interface to run. The NetworkManager and its Web must
		// already exist, or this throws NullReferenceException.
		var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
        var task = Solleren.Griffon.Network.GWAPIApiExtensions.UpdateAndroidRegistrationIdAsync(api, registerId)
            .OnComplete(t =>
			{
            });
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
	}

	/// <summary>
	/// LocalNotificationListenerを取得（必要に応じて生成する）
	/// </summary>
	private LocalNotificationListener LocalNotificationListener
	{
		get
		{
			// Created lazily just like the push listener, with OnLocalNotification attached once
			// per created listener.
			if (localNotificationListener == null) {
				GameObject go = new GameObject(typeof(LocalNotificationListener).Name);
				if (go != null) {
					this.localNotificationListener = go.AddComponent<LocalNotificationListener>();
					DontDestroyOnLoad(this.localNotificationListener);

					this.localNotificationListener.OnNotification += this.OnLocalNotification;
				}
			}

			return this.localNotificationListener;
		}
	}

	/// <summary>
	/// ローカル通知を受け取った際のイベント
	/// </summary>
	/// <param name="arg0">通知インテント</param>
	/// <param name="arg1">通知クラス</param>
	private void OnLocalNotification(string arg0, string arg1)
	{
	}

	/// <summary>
	/// 全てのローカル通知をキャンセル
	/// </summary>
	private void CancelAllNotifications()
	{
		// Cancels both the stamina ids and the PvP ids. The pause and quit handlers call this
		// before rescheduling, so no notification is left with an old time.
		this.CancelStaminaNotifications();
		this.CancelPvPLocalNotifications();
	}
	
	/// <summary>
	/// スタミナ回復通知をキャンセル
	/// </summary>
	private void CancelStaminaNotifications()
	{
		// When CharacterList is null nothing is cancelled, not even UserStaminaFull. Each
		// character's id is 1000 plus its slot minus one, so slot 3 cancels id 1002.
		if(Griffon.Models.UserInfoModel.Get().CharacterList != null)
		{
			foreach (var characterInfo in Griffon.Models.UserInfoModel.Get().CharacterList)
			{
				int id = (int)LocalNotificationCode.StaminaFullSlot1 + (characterInfo.Slot - 1);
				this.LocalNotificationListener.LocalNotification.CancelNotification(id);
			}
			
			int userId = (int)LocalNotificationCode.UserStaminaFull;
			this.LocalNotificationListener.LocalNotification.CancelNotification(userId);
		}
	}
	
    /// <summary>
    /// PvPを開始した際の通知をキャンセル
    /// </summary>
    private void CancelPvPLocalNotifications()
    {
        var schedule = Griffon.Models.ScheduleModel.Get();

        if (schedule.PvpInfos.Count <= 0)
        {
            return;
        }

        // Cancels ids 1100 to 1107, but it returns early and cancels nothing when PvpInfos has no
        // entries.
        for(int i = 0; i < ((int)LocalNotificationCode.StartPvPEnd) - ((int)LocalNotificationCode.StartPvPBegin); ++i)
        {
            int id = (int)LocalNotificationCode.StartPvPBegin + i;
            this.LocalNotificationListener.LocalNotification.CancelNotification(id);
        }
    }
    
    /// <summary>
    /// スタミナ回復通知の登録
    /// </summary>
    private void RegisterStaminaFullLocalNotifications()
    {
		// Schedules only when characters exist, stamina settings exist and the stamina-full notice
		// is enabled in the config. The delay is the number of seconds from now given by
		// GetTimeSecondUntilStaminaFull; a delay of zero or less schedules nothing.
		if(Griffon.Models.UserInfoModel.Get().CharacterList != null
		   && Griffon.Models.SettingsModel.Get().IsExistStaminaSettings)
		{
			int id = (int)LocalNotificationCode.UserStaminaFull;
            if (Config.GetGameConfig().isEnableLocalNotificationStaminaFull)
			{
				int notificationTime = Griffon.Models.UserInfoModel.Get().GetTimeSecondUntilStaminaFull();
				if (notificationTime > 0)
				{
					string message = string.Format(StringTableHelper.GetStringData(108, 0));
					this.LocalNotificationListener.LocalNotification.Schedule(id, notificationTime, message);
				}
			}
		}
	}
	
    /// <summary>
    /// PvP開始の通知の登録
    /// </summary>
    private void RegisterStartPvPLocalNotifications()
    {
        var schedule = Griffon.Models.ScheduleModel.Get();
        // Returns without scheduling when there is no PvP schedule, during maintenance, or when
        // the PvP start notice is turned off in the config.
        if (schedule.PvpInfos.Count <= 0
            || Griffon.Models.SettingsModel.Get().Maintenance)
        {
            return;
        }

        if (!Config.GetGameConfig().isEnableLocalNotificationStartPvP)
        {
            return;
        }

        DateTime now = DateTime.Now;
        var notificationDateTimeList = new List<DateTime>(schedule.PvpInfos.Count);
        foreach (var pvpInfo in schedule.PvpInfos)
        {
            // Times are compared in local time, and a start that is not later than now is moved
            // one day ahead. With now at 20:00, a 19:00 start on the same day is scheduled for
            // 19:00 the next day, while a 21:00 start stays as it is.
            var beginAt = pvpInfo.BeginAt.ToLocalTime();
            if (beginAt <= now)
            {
                notificationDateTimeList.Add(beginAt.Add(new TimeSpan(1, 0, 0, 0)));
            }
            else
            {
                notificationDateTimeList.Add(beginAt);
            }
        }
        // Sorted so that the earliest starts get the lowest ids.
        notificationDateTimeList.Sort();

        // The number of PvP notices scheduled, which is also the size of the id range 1100 to
        // 1107.
        const int BONUS_SPAN_COUNT = 8;
        if (notificationDateTimeList.Count < BONUS_SPAN_COUNT)
        {
            // 曜日指定ボーナスの日付で不足分を埋める
            var addSpanList = new List<DateTime>(notificationDateTimeList);
            int addCount = 1;
            // Pads the list to at least eight entries by repeating the original sorted starts,
            // shifted one more day in each round. With three starts A, B and C, the first round
            // adds A, B and C plus one day (six entries), the second adds them plus two days (nine
            // entries), and the loop stops. PvpInfos is not empty at this point, so each round
            // adds entries and the loop always ends.
            while (notificationDateTimeList.Count < BONUS_SPAN_COUNT)
            {
                TimeSpan timeSpan = new TimeSpan(addCount++, 0, 0, 0);
                foreach (var addDateTime in addSpanList)
                {
                    notificationDateTimeList.Add(addDateTime.Add(timeSpan));
                }
            }
        }

        // Schedules exactly eight notices, ids 1100 to 1107, from the first eight entries in list
        // order; any extra entries are dropped. The delay is the whole number of seconds from now,
        // with the fraction cut off by the int cast.
        for (int i = 0; i < BONUS_SPAN_COUNT; ++i)
        {
            DateTime beginDateTime = notificationDateTimeList[i];
            int id = (int)LocalNotificationCode.StartPvPBegin + i;
            string message = StringTableHelper.GetStringData(108, 1);
            int notificationTimeSec = (int)(beginDateTime - now).TotalSeconds;
            this.LocalNotificationListener.LocalNotification.Schedule(id, notificationTimeSec, message);
        }
    }
    
    //////////////////////////////////////////////////////////////////////
    // Unity関数
    //////////////////////////////////////////////////////////////////////

    /// <summary>
    /// バージョン情報を返す
    /// </summary>
    public static Griffon.ClientVersion Version
    {
        get
        {
            return version;
        }
    }

    /// <summary>
    /// オフラインモードか
    /// </summary>
    /// <returns>オフラインならtrue</returns>
    public bool OfflineMode
    {
        get
        {
            return m_isOfflineMode;
        }
        set
        {
            m_isOfflineMode = value;
        }
    }
    /// <summary>
    /// アウェイク
    /// </summary>
    public virtual void Awake()
    {
        // A second instance only logs a message; it still replaces m_instance, so GetInstance
        // returns the newer object from then on.
        if (m_instance != null)
        {
            Logger.Debug("GameMainObject Error: Double Create");
        }

        m_instance = this;

        GameProgressInformation("GameMainObject:Awake");
        // The listener object is made a child of this object, so once DontDestroyOnLoad runs
        // below, it is kept across scene loads as well.
        CreateFoxListener();

        GoogleAdWords.ConversionInstall();
        // DontDestroyOnLoad設定
        DontDestroyOnLoad(this);

        GameProgressInformation(string.Empty);
    }

    /// <summary>
    /// スタート
    /// </summary>
    public virtual void Start()
    {
        Logger.Debug( " == !Start == " );

        // デバッグマネージャ
        DebugManager.CreateInstance();
        // GlobalSetUp runs in Start, which comes after every Awake in the scene, so the Awake of
        // another object cannot yet use the managers it creates.
        GlobalSetUp();

        StartCoroutine(NotifyStartGame());
    }

    private IEnumerator NotifyStartGame()
    {
        // Analytics is notified three seconds after Start. The coroutine runs on this persistent
        // object, so a scene change within those three seconds does not stop it.
        yield return new WaitForSeconds(3.0f);
        Analytics.GetInstance().NotifyStartGame();
    }

    /// <summary>
    /// アップデート
    /// </summary>
    public virtual void Update()
    {
        // InputControlクラスの処理
        if (InputControl.GetInstance() != null)
        {
            // Each frame, input is processed before the resources manager; each step is skipped
            // while its singleton is missing.
            InputControl.GetInstance().InputUpdate();
        }

        if (SingletonClass<Game.NewResources.ResourcesManager>.GetInstance() != null )
        {
            SingletonClass<ResourcesManager>.GetInstance().Update();
        }
    }
    /// <summary>
    /// レイトとアップデート
    /// </summary>
    public virtual void LateUpdate()
    {
        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
        {
            // Runs in LateUpdate, after every Update of the frame. While the NetworkManager is
            // missing, a warning is logged on every frame.
            Game.Manager.ManagerBase<NetworkManager>.GetInstance().OnLateUpdate();
        }
        else
        {
            Logger.Warning("NetworkManager is null");
        }
    }
    /// <summary>
    /// オンデストロイ
    /// </summary>
    public virtual void OnDestroy()
    {
        Logger.Debug("GameMainDestory");
        // Assumes that GlobalSetUp has created these managers. The network manager and the
        // character cache are finalized in the reverse of the order in which they were created.
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().FinalizeManager();
        Game.Manager.ManagerBase<CharacterObjectCache>.GetInstance().FinalizeInstance();
        SingletonClass<ResourcesManager>.GetInstance().UnloadAssetBundles();
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause) {
            // On pause, all notification ids are cancelled and then scheduled again from the
            // current state, so the times match the moment of pausing. Resuming does nothing here.
            CancelAllNotifications();
            RegisterStaminaFullLocalNotifications();
            RegisterStartPvPLocalNotifications();
        } else {
        }
    }

    void OnApplicationQuit()
    {
        Logger.Debug("GameMainApplicationQuit");

        // The config is written first, then the resources manager is notified, and finally the
        // notifications are cancelled and rescheduled the same way as on pause.
        SingletonClass<Config>.GetInstance().Write();

        SingletonClass<ResourcesManager>.GetInstance().OnApplicationQuit();

        CancelAllNotifications();
        RegisterStaminaFullLocalNotifications();
        RegisterStartPvPLocalNotifications();
    }

    /// <summary>
    /// 初期化
    /// </summary>
    protected void GlobalSetUp()
    {
        // 文字列テーブルを読み込む
        StringTableHelper.LoadDefaultStringTable();

        // インプット
        InputControl.makeInstance();

        // コンフィグ
        SingletonClass<Config>.GetInstance().Read();

        // マスタ取得
        Griffon.Models.AccountModel.Get().OnGameStart();

        // Steps run in a fixed order: the string table, input and config come first, then the
        // account start and the resources manager. Each manager is registered with SetInstance
        // before its initializer is called through GetInstance. The 30 FPS cap and the common UI
        // prefabs come last.
        SingletonClass<ResourcesManager>.GetInstance().Dummy();
        Logger.Debug(" global Setup :" + SingletonClass<ResourcesManager>.GetInstance().GetType());

        // ネットワーク関連
        Game.Manager.ManagerBase<CharacterObjectCache>.SetInstance(new CharacterObjectCache());
        Game.Manager.ManagerBase<CharacterObjectCache>.GetInstance().InitializeInstance();

        Game.Manager.ManagerBase<NetworkManager>.SetInstance(new NetworkManager());
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().InitializeManager();

        // 各イベントマネージャ初期化
        gameObject.AddComponent<EventManager>();

        //60FPSだと消費電力が多いので、30FPSに設定しておく
        Application.targetFrameRate = 30;

        // 共通UIのプレハブ＆スナップショットマネージャを生成
        CreatePrefab( commonUIRootPrefab );
        CreatePrefab( snapshotManagerPrefab );

        // The early initializer is made a child of this object, so it is kept across scene loads
        // along with it.
        var everyplayObject = new GameObject("EveryplayEarlyInitializer");
        everyplayObject.transform.parent = gameObject.transform;
        everyplayObject.AddComponent<EveryplayEarlyInitializer>();
    }

    /// <summary>
    /// 冗長にならないようにした<br />
    /// 共通UIのプレハブを作る<br />
    /// 要らないような気もするが、念のため共通プレハブは参照を持っておくことにする
    /// </summary>
    /// <param name="prefab">プレハブ画像の参照</param>
    /// <returns>共通UIの参照</returns>
    public GameObject CreatePrefab(GameObject prefab)
    {
        // A null prefab returns null without logging anything, which is how an unassigned prefab
        // field gets skipped.
        if(prefab == null)
            return null;
        GameObject obj = Instantiate(prefab) as GameObject;
        if(obj != null)
        {
            // Instantiate appends "(Clone)" to the new object's name, and this line restores the
            // prefab's name. Making the instance a child of this object keeps it across scene
            // loads.
            obj.name = prefab.name;
            obj.transform.parent = this.gameObject.transform;
        }else{
            Logger.Debug( "GameMainObject SetUp Error : " + prefab.name );
            // 生成できなかった場合は、共通UIではないかもしれないので、nullを返却する。
            return null;
        }
        return obj;
    }

    private void CreateFoxListener()
    {
        // The flag stops repeated calls from adding a second FoxListener object.
        if(isFoxListenerCreated) return;
        var foxObject = new GameObject("FoxListener");
        foxObject.transform.parent = gameObject.transform;
        foxObject.AddComponent<FoxListener>();
        isFoxListenerCreated = true;
    }

    // シェーダ生成
    public void CreateShader(AssetBundle shaderAssetBundle)
    {
        // Only the first bundle is kept; later calls return at once until DestroyShader clears the
        // flag. The ShaderList prefab is loaded from the bundle by its asset path and instantiated
        // as a child of this object, and then Shader.WarmupAllShaders warms up every shader loaded
        // so far.
        if(IsShaderCreated) return;

        this.shaderAssetBundle = shaderAssetBundle;
        IsShaderCreated = true;

        var obj = (GameObject)shaderAssetBundle.Load("Assets/ExternalResources/Common/prefab/ShaderList");
        shaderObject = CreatePrefab(obj);
        Shader.WarmupAllShaders();
    }

    // シェーダ削除
    public void DestroyShader()
    {
        if(!IsShaderCreated) return;

        // Unload(true) also unloads the assets that were loaded from the bundle, so the shader
        // instance is destroyed before it. Once the flag is cleared, CreateShader can run again.
        if(shaderObject != null) Destroy(shaderObject);
        if(shaderAssetBundle != null) shaderAssetBundle.Unload(true);
        shaderAssetBundle = null;
        IsShaderCreated = false;
    }

    // ゲームメインを取得？
    public static GameMainObject GetInstance()
    {
        // Returns null until the first Awake has run; the static properties above call this
        // without checking for null.
        return m_instance;
    }

    public static bool IsOfflineMode()
    {
        // When no instance exists yet, the game counts as offline.
        if (GetInstance() == null)
        {
            return true;
        }
        return GetInstance().OfflineMode;
    }

    /// <summary>
    /// ゲームの進め道を表示する(逆走デバッグ)
    /// </summary>
    public static void GameProgressInformation( string info  )
    {

    }
}
