/*
 * Shows a ranking list window where the player picks ranking type, scope, term, personal or guild
 * pickup, and focus on their own row or on the top. The choices live in fields that persist across
 * opens. Button callbacks and a shared select list change these fields, then RequestUpdate
 * restarts UpdateRanking, which refreshes button states, waits, clears the rows and calls
 * RequestRankingUpdate to query the user or guild ranking model. Responses come back through
 * events subscribed in Opened. The handlers grow the pooled rows if needed, fill them in order,
 * close spare rows and, when focusing on self, move the panel to the player's row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GriffonData;

using Game.NewResources;
using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon.Models;

public class UIRankingList : WindowBase {

    /// <summary>
    /// Pooled row widgets, grown on demand by UpdateItemListCount and never shrunk; rows past the
    /// current result count are closed rather than destroyed.
    /// </summary>
    [SerializeField]
    private List<UIRankingListItem> itemList;
    /// <summary>
    /// Lays out the rows, and its object is the parent for newly generated rows; its Reposition
    /// must run before a row's position is read.
    /// </summary>
    [SerializeField]
    private UILineUp                lineUp;
    /// <summary>
    /// Scroll panel handed to each new row and moved directly by Reposition.
    /// </summary>
    [SerializeField]
    private UIDraggablePanel        dragPanel;

    // リストの描画位置．余白を考慮して画面半分から少し足す．
    [SerializeField]
    private float listCenterY;

    //選択肢リスト
    private class ListParam
    {
        public ListParam( string text , int index )
        {
            Text = text;
            Index = index;
        }

        public string Text { get; set; }
        public int Index { get; set; }
    }

    //項目ボタン
    [SerializeField]
    private UILabel eventButtonLabel;

    [SerializeField]
    private UISprite eventIcon;
    [SerializeField]
    private GameButton personalButton;
    [SerializeField]
    private GameButton guildButton;
    [SerializeField]
    private GameButton focusSelfButton;
    [SerializeField]
    private GameButton focusTopButton;
    [SerializeField]
    private GameButton battlePointButton;
    [SerializeField]
    private GameButton eventButton;
    [SerializeField]
    private GameButton dailyButton;
    [SerializeField]
    private GameButton monthlyButton;
    [SerializeField]
    private GameButton totalButton;
    /// <summary>
    /// Linked to the player's row object after each fill, or to null when the player is not in the
    /// results.
    /// </summary>
    [SerializeField]
    private UIPositionClampChild focusSelfClamp;
    /// <summary>
    /// Z position given to the select list once, when it is first created.
    /// </summary>
    [SerializeField]
    private float countListPositionZ = -300.0f;
    /// <summary>
    /// Shown while a delayed reload is pending in UpdateRanking, and hidden again when the request
    /// is sent.
    /// </summary>
    [SerializeField]
    private GameObject waitUpdateObject;

    /// <summary>
    /// Created lazily by OpenSelectList and reused for every kind of choice; DeleteList sets it
    /// back to null, so the next open builds and wires a new one.
    /// </summary>
    private UICommonSelectList commonSelectList;
    /// <summary>
    /// Choices for the select list being shown, rebuilt by each OnChange callback before the list
    /// opens.
    /// </summary>
    private List<ListParam> selectParamList = new List<ListParam>();

    // 現在選択中の取得項目を決める列挙体．
    // 表示すべきデータリストを決める．

    private enum SelectType
    {
        RankingType,    //ランキング種類
        Scope,          //取得対象
        TimeScope,      //集計対象
    }

    /// <summary>
    /// Its int value is sent as the scope in ranking requests and added to 20000 for the label key,
    /// so All maps to 20000 and TowerGuild to 20001.
    /// </summary>
    public enum RankingScopeType
    {
        All,
        TowerGuild,
    }

    public enum RankingPickupType
    {
        Personal,
        Guild,
    }

    /// <summary>
    /// Which kind of choice the open select list is for; when it is null, a selection changes
    /// nothing and sends no request.
    /// </summary>
    private SelectType? selectType = null;

    /// <summary>
    /// Ranking of the event in session when the window last opened, or BATTLE if none; the event
    /// button switches selectRankingType to it.
    /// </summary>
    private RANKING_TYPE nowRankingType = RANKING_TYPE.BATTLE;
    /// <summary>
    /// The ranking actually requested; it may differ from nowRankingType after the player picks
    /// another type.
    /// </summary>
    private RANKING_TYPE selectRankingType = RANKING_TYPE.BATTLE;
    private RANKING_TERM selectRankingTerm = RANKING_TERM.DAY;
    private RankingScopeType selectRankingScopeType = RankingScopeType.All;
    private RankingPickupType selectRankingPickupType = RankingPickupType.Personal;
    private bool focusSelf = true;
    /// <summary>
    /// Sent as the page in non-PvP requests; nothing in this class changes it from 1.
    /// </summary>
    private int selectPage = 1;

    /// <summary>
    /// The coroutine is started and stopped by this name so RequestUpdate can cancel a pending
    /// reload; Unity's StopCoroutine with a string only stops coroutines that were started with
    /// that string.
    /// </summary>
    private string UpdateRankingCoroutineName = "UpdateRanking";

    /// <summary>
    /// Presets the requested type before the window opens; open types not listed leave the previous
    /// selection, and Open keeps it because it never resets selectRankingType.
    /// </summary>
    public void SetupType( UIRankingMenu.RankingOpenType type )
    {
        switch( type )
        {
        case UIRankingMenu.RankingOpenType.GuildQuest:
            //チュートリアルなので固定にする
            selectRankingType = RANKING_TYPE.GUILD_QUEST;
            break;

        case UIRankingMenu.RankingOpenType.EventQuest:
            //チュートリアルなので固定にする
            selectRankingType = RANKING_TYPE.EVENT_QUEST;
            break;

        case UIRankingMenu.RankingOpenType.GuildBattle:
            //チュートリアルなので固定にする
            selectRankingType = RANKING_TYPE.GUILD_BATTLE;
            break;
        }
    }

    #region 開閉処理
    /// <summary>
    /// Checks sessions in a fixed priority of guild quest, then guild battle, then event quest, so
    /// when a guild quest and an event quest run together the event button targets the guild quest.
    /// </summary>
    private RANKING_TYPE GetNowRankingType()
    {
         if( ScheduleModel.Get().IsInSession( SCHEDULE_KIND.GUILD_QUEST ) )
        {
            return RANKING_TYPE.GUILD_QUEST;
        }
        else if( ScheduleModel.Get().IsInSession( SCHEDULE_KIND.GUILD_BATTLE ) )
        {
            return RANKING_TYPE.GUILD_BATTLE;
        }
        else if( ScheduleModel.Get().IsInSession( SCHEDULE_KIND.EVENT_QUEST ) )
        {
            return RANKING_TYPE.EVENT_QUEST;
        }
        else
        {
            return RANKING_TYPE.BATTLE;
        }
    }

    /// <summary>
    /// 開いた際に初期化処理を行う（Open→Openedの間に行う）
    /// </summary>
    public override void Open()
    {
        base.Open();

        // Rows stay hidden until a ranking response fills them.
        foreach( var item in itemList)
        {
            item.gameObject.SetActive( false );
        }

        //ギルド入っていなければ全体にする．
        if( !UserInfoModel.Get().IsJoinedGuild() )
        {
            // A player outside any guild always requests the All scope, even if another scope was
            // chosen on an earlier open.
            selectRankingScopeType = RankingScopeType.All;
        }

        // Any select list still present is hidden, so the window starts with no pending choice.
        if( commonSelectList != null )
        {
            commonSelectList.gameObject.SetActive( false );
        }

        //開催中のクエストに合わせてランキング種類を決める
        nowRankingType = GetNowRankingType();

        //開催中がなければ対戦のみ
        if( nowRankingType == RANKING_TYPE.BATTLE )
        {
            eventButtonLabel.text = StringTableHelper.GetStringData( 71, 10004 );   //選択してくだされ
            eventIcon.gameObject.SetActive( false );
        }
        else
        {
            eventButtonLabel.text = GetRankingTypeText( nowRankingType );
            eventIcon.gameObject.SetActive( true );
        }

        UpdatePickupType( selectRankingPickupType );
        UpdateRankingType(selectRankingType);
        UpdateRankingScopeType( selectRankingScopeType );
        UpdateRankingTerm( selectRankingTerm );
        UpdateFocus( focusSelf );

        // Corrects combinations the stored type does not allow and sets every toggle button's
        // state before Opened sends the first request.
        CheckRankingUpdate();

        // No reload is pending yet, so the wait indicator starts hidden.
        waitUpdateObject.SetActive( false );
    }

    /// <summary>
    /// 開いた際にリスナーを登録する（Openedのあとに呼ばれる）
    /// </summary>
    protected override void Opened()
    {
        base.Opened();
        // Removing the handlers first means a reopen never leaves a handler subscribed twice,
        // which would fill the list twice per response.
        Reset();

        // ランキング情報更新通知
        UserRankingModel.Get().OnUserRankingUpdate += UpdateUserRanking;
        GuildRankingModel.Get().OnGuildRankingUpdate += UpdateGuildRanking;
        // Sent after subscribing, so the response reaches UpdateUserRanking or UpdateGuildRanking.
        RequestRankingUpdate();

    }

    /// <summary>
    /// 閉じるタイミングでリスナー解除処理を行う（Closeのときに呼ばれる）
    /// </summary>
    public override void Close()
    {
        // Closes the select list first so it does not remain over the closing window.
        WindowBase.CloseWnd( commonSelectList );

        // Unsubscribes so responses arriving after close do not touch the rows.
        Reset();
        base.Close();
    }

    protected override void Closed()
    {
        // Destroys the select list; the next OpenSelectList creates and wires a new one.
        DeleteList();

        base.Closed();
    }

    void OnDestroy()
    {
        // Also unsubscribes here in case the object is destroyed while still open.
        Reset();
    }

    void Reset()
    {
        // ランキング情報更新通知
        UserRankingModel.Get().OnUserRankingUpdate -= UpdateUserRanking;
        GuildRankingModel.Get().OnGuildRankingUpdate -= UpdateGuildRanking;
    }
    #endregion

    #region ランキング項目のUpdate
    void UpdateUserRanking( UserRankingListModel model )
    {
        // Rows must exist before they are filled, so the fill runs as the completion callback,
        // after any missing rows are generated.
        UpdateItemListCount( model.RankingList.Count , () =>
            {
                UpdateUserRainkingList( model );
            }
            );
    }

    void UpdateGuildRanking( GuildRankingListModel model )
    {
        UpdateItemListCount( model.RankingList.Count , () =>
        {
            UpdateGuildRainkingList( model );
        }
        );
    }

    void UpdateItemListCount( int num , System.Action OnComplete )
    {
        // Zero or negative when the pool is already large enough; the pool is never shrunk.
        int addCount = num - itemList.Count;
        //足りなければ生成する
        if ( 0 < addCount )
        {
            // Example: with 10 rows pooled and 25 results, addCount is 15 and startIndex is 11, to
            // which each generated index is added.
            int startIndex = itemList.Count + 1;//リストの値は１から始まるので＋１
            //templateを生成
            ResourceUIGenerator.Add( gameObject )
                .Setup( ( go , index ) =>
                {
                    UIRankingListItem rankingListItem = go.GetComponent<UIRankingListItem>();
                    rankingListItem.Setup( dragPanel , startIndex + index );
                    // New rows join the pool hidden and are shown only by the fill methods.
                    itemList.Add( rankingListItem );
                    go.SetActive( false );
                }
            , _ =>
                {
                    //足りたらすぐに更新をかける
                    OnComplete();
                }
                , ResourceID.RankingListItem
                , addCount
                , lineUp.gameObject );
        }
        else
        {
            // Enough rows already exist, so the fill runs at once within this call.
            OnComplete();
        }
    }

    /// <summary>
    /// Fills rows in result order and skips results beyond the pool size; if several entries are
    /// marked IsSelf, the last one becomes the focus target.
    /// </summary>
    void UpdateUserRainkingList( UserRankingListModel model )
    {
        int itemListIndex = 0;
        int itemListCount = itemList.Count;

        UIRankingListItem selfItem = null;
        foreach( var rankingModel in model.RankingList )
        {
            if( itemListCount <= itemListIndex )
                break;

            var UIListItem = itemList[itemListIndex];
            WindowBase.OpenWnd( UIListItem );
            UIListItem.SetInfo( rankingModel );

            if( rankingModel.IsSelf )
            {
                selfItem = UIListItem;
            }
            ++itemListIndex;
        }

        //足りなかった分はクローズ
        for( ; itemListIndex < itemListCount ; ++itemListIndex )
        {
            // Rows left over from a longer earlier result are closed; for example, with 25 rows
            // pooled and 8 results, rows 8 to 24 close.
            WindowBase.CloseWnd( itemList[itemListIndex] );
        }

        Reposition( selfItem );
    }

    /// <summary>
    /// Same fill as UpdateUserRainkingList, for guild ranking entries.
    /// </summary>
    void UpdateGuildRainkingList( GuildRankingListModel model )
    {
        int itemListIndex = 0;
        int itemListCount = itemList.Count;

        UIRankingListItem selfItem = null;
        foreach( var rankingModel in model.RankingList )
        {
            if( itemListCount <= itemListIndex )
                break;

            var UIListItem = itemList[itemListIndex];
            WindowBase.OpenWnd( UIListItem );
            UIListItem.SetInfo( rankingModel );

            if( rankingModel.IsSelf )
            {
                selfItem = UIListItem;
            }
            ++itemListIndex;
        }

        //足りなかった分はクローズ
        for( ; itemListIndex < itemListCount ; ++itemListIndex )
        {
            WindowBase.CloseWnd( itemList[itemListIndex] );
        }

        Reposition( selfItem );
    }

    void Reposition( UIRankingListItem self_item )
    {
        // Lays out the rows first so the position read below is current.
        lineUp.Reposition();

        //自分を表示
        if( focusSelf && self_item != null )
        {
            Transform selfTransform = self_item.gameObject.transform;
            float x = selfTransform.localPosition.x;
            // listCenterY shifts the target so the row sits off the panel edge; for example, a row
            // at y -400 with listCenterY 200 puts the panel at y -200.
            float y = selfTransform.localPosition.y + listCenterY;
            // drag panelの位置移動だとすごい速度でアニメーションしてしまうので直接位置を変える．
            UIUtility.SetPanelPosition( dragPanel.panel , x , y );
        }
        else
        {
            // Without focus, or when the player is absent, the panel goes to the position
            // UIUtility uses by default.
            UIUtility.SetPanelPosition( dragPanel.panel );
        }

        // The clamp is linked whenever the player's row exists, even when focusing on the top.
        focusSelfClamp.LinkObject = self_item != null ? self_item.gameObject : null;
    }

    #endregion

    #region 表示順切り替え
    void OpenSelectList()
    {
        if( commonSelectList == null )
        {
            // The first open creates the list window: the first callback wires handlers and
            // settings once per instance, and the second opens it.
            WindowGenerator.WindowResourceAction<UICommonSelectList>(
                component =>
                {
                    commonSelectList = component;
                    commonSelectList.ActionOnOpened += OnSelectListOpened;
                    commonSelectList.OnSelectListItem += OnSelectListSelectItem;
                    commonSelectList.OnUpdateListItem += OnSelectListUpdateItem;
                    commonSelectList.ItemResourceID = ResourceID.CommonSelectListButton;
                    commonSelectList.SetPositionZ( countListPositionZ );

                }
                , component => { 
                    WindowBase.OpenWnd( component );
                }
            , commonSelectList
            , ResourceID.CommonSelectList
            , gameObject );

        }
        else
        {
            // Reuses the existing instance, whose handlers are already registered.
            WindowBase.OpenWnd( commonSelectList );
        }
    }

    void OnSelectListOpened( WindowBase window )
    {
        var list = window as UICommonSelectList;
        if( list == null )
            return;
        // Tells the list how many rows to build; OnSelectListUpdateItem then fills each row.
        list.UpdateList( selectParamList.Count );
    }

    /// <summary>
    /// The button's Index came from ListParam.Index, so casting it to the enum of the pending
    /// selectType restores the chosen value; for example, picking the second term row gives
    /// RANKING_TERM.MONTH.
    /// </summary>
    void OnSelectListSelectItem( UIListItemBase item )
    {
        var selectButton = item as UICommonSelectListButton;
        if( selectButton == null )
            return;

        if( selectType != null )
        {
            switch( selectType.Value )
            {
            case SelectType.RankingType:
                UpdateRankingType( (RANKING_TYPE)selectButton.Index );
                break;

            case SelectType.Scope:
                UpdateRankingScopeType( (RankingScopeType)selectButton.Index );
                break;

            case SelectType.TimeScope:
                UpdateRankingTerm( (RANKING_TERM)selectButton.Index );
                break;
            }
            // Every selection reloads, even when the same value is picked again.
            RequestUpdate();
        }
        // Cleared so a later stray selection changes nothing.
        selectType = null;

        WindowBase.CloseWnd( commonSelectList );
    }


    //ランキング種類：0365ランクマッチ or 0000特殊ボスバトル or 0001ギルドクエスト or 0002イベントクエスト or 0003ギルドバトル
    string GetRankingTypeText( RANKING_TYPE type )
    {
        switch( type )
        {
        case RANKING_TYPE.GUILD_QUEST:
            GriffonData.QuestAreaLocationData questArea = QuestAreaLocationTableHelper.FindCurrentGuildQuestArea();
            // Event types use the live name of the running area or schedule, and fall back to
            // "NotFound" when none is in session.
            return questArea != null ? questArea.name : "NotFound";

        case RANKING_TYPE.EVENT_QUEST:
            GriffonData.QuestAreaLocationData eventArea = QuestAreaLocationTableHelper.FindCurrentEventQuestArea();
            return eventArea != null ? eventArea.name : "NotFound";

        case RANKING_TYPE.GUILD_BATTLE:
            var data = ScheduleModel.Get().GetInfoInSession( SCHEDULE_KIND.GUILD_BATTLE );
            return data != null ? data.Description : "NotFound";
        }
        // Other types use a string key of 10000 plus the enum value.
        return StringTableHelper.GetStringData( 71 , 10000 + (uint)type );
    }

    //全体or在籍ギルドor闘技場ギルド ：0010全体 or 0011在籍ギルド or 0012闘技場ギルド
    string GetRankingScopeTypeText( RankingScopeType type )
    {
        return StringTableHelper.GetStringData( 71 , 20000 + (uint)type );
    }

    //日間or月間or総合 ：0020一日間 or 0021月間 or 0022総合
    string GetRankingTermText( RANKING_TERM type )
    {
        // Key is 30000 plus the term value, in the same scheme as the other label lookups.
        return StringTableHelper.GetStringData( 71 , 30000 + (uint)type );
    }

    //ピックアップ表示     ：0030個人 or 0031ギルド
    string GetPickupTypeText( RankingPickupType type )
    {
        return StringTableHelper.GetStringData( 71 , 40000 + (uint)type );
    }

    // フォーカス.
    string GetFocusTypeText( bool focus )
    {
        // Focus on self reads key 50001, and focus on the top reads 50000.
        int index = focus ? 1 : 0;
        return StringTableHelper.GetStringData( 71 , (uint)( 50000 + index ) );
    }

    void UpdateRankingType( RANKING_TYPE type )
    {
        selectRankingType = type;
    }

    void UpdateRankingScopeType( RankingScopeType type )
    {
        selectRankingScopeType = type;
    }

    void UpdateRankingTerm( RANKING_TERM type )
    {
        selectRankingTerm = type;
    }

    void UpdateFocus( bool focus_self )
    {
        focusSelf = focus_self;
    }

    void UpdatePickupType( RankingPickupType type )
    {
        selectRankingPickupType = type;
    }

    private void OnSelectListUpdateItem( UIListItemBase item , int index )
    {
        // 最大数を超えている場合は表示しない.
        if ( index >= selectParamList.Count )
        {
            // The list may build more rows than there are choices; the extras are hidden.
            WindowBase.CloseWnd( item );
            return;
        }

        var selectButton = item as UICommonSelectListButton;
        if( selectButton != null )
        {
            ListParam param = selectParamList[index];
            selectButton.ButtonText = param.Text;
            // Stored so that OnSelectListSelectItem can cast it back to the chosen enum.
            selectButton.Index = param.Index;
        }
        WindowBase.OpenWnd( item );
    }

    /// <summary>
    /// Destroys the select list and drops the reference, so OpenSelectList must create a fresh one.
    /// </summary>
    public void DeleteList() 
    {
        if( commonSelectList != null )
        {
            commonSelectList.DeleteThisObject();
            commonSelectList = null;
        }
    }

    #endregion

    #region callback
    /// <summary>
    /// Rebuilt on every press because the event entries depend on what is in session right now.
    /// </summary>
    private void OnChangeRankingType( GameObject gameobject )
    {
        selectType = SelectType.RankingType;
        selectParamList.Clear();
        // BATTLE and BOSS_BATTLE are always offered; the other types appear only while their area
        // or schedule is found.
        selectParamList.Add( new ListParam( GetRankingTypeText( RANKING_TYPE.BATTLE ) , (int)RANKING_TYPE.BATTLE ) );        // 0365ランクマッチ

        selectParamList.Add( new ListParam( GetRankingTypeText( RANKING_TYPE.BOSS_BATTLE ) , (int)RANKING_TYPE.BOSS_BATTLE ) );    // 0000特殊ボスバトル

        //開催種類に合わせて毎回変える．

        //ギルドクエ開催中
        GriffonData.QuestAreaLocationData questArea = QuestAreaLocationTableHelper.FindCurrentGuildQuestArea();
        if( questArea != null )
        {
            selectParamList.Add( new ListParam( questArea.name , (int)RANKING_TYPE.GUILD_QUEST ) );                   // 0001ギルドクエスト
        }

        //イベント開催中
        GriffonData.QuestAreaLocationData eventArea = QuestAreaLocationTableHelper.FindCurrentEventQuestArea();
        if( eventArea != null )
        {
            selectParamList.Add( new ListParam( eventArea.name , (int)RANKING_TYPE.EVENT_QUEST ) );                   // 0002イベントクエスト
        }

        //ギルドバトル開催中
        var info = ScheduleModel.Get().GetInfoInSession( SCHEDULE_KIND.GUILD_BATTLE );
        if( info != null )
        {
            selectParamList.Add( new ListParam( info.Description , (int)RANKING_TYPE.GUILD_BATTLE ) );             // 0003ギルドバトル
        }

        OpenSelectList();
    }

    private void OnChangeScope( GameObject gameobject )
    {
        selectType = SelectType.Scope;
        selectParamList.Clear();
        // Offers every scope except TowerGuild while a guild quest ranking is selected;
        // CheckRankingUpdate also forces All in that case.
        foreach( RankingScopeType type in System.Enum.GetValues( typeof( RankingScopeType ) ) )
        {
            if (
                selectRankingType == RANKING_TYPE.GUILD_QUEST &&
                type == RankingScopeType.TowerGuild
                )
            {
                continue;
            }

            selectParamList.Add( new ListParam( GetRankingScopeTypeText( type ) , (int)type ) );     // 0010全体 or 0011在籍ギルド or 0012闘技場ギルド
        }

        OpenSelectList();
    }

    private void OnChangeTimeScope( GameObject gameobject )
    {
        selectType = SelectType.TimeScope;
        selectParamList.Clear();
        selectParamList.Add( new ListParam( GetRankingTermText( RANKING_TERM.DAY ) , (int)RANKING_TERM.DAY ) );                  // 0020一日間
        selectParamList.Add( new ListParam( GetRankingTermText( RANKING_TERM.MONTH ) , (int)RANKING_TERM.MONTH ) );                 // 0021月間
        selectParamList.Add( new ListParam( GetRankingTermText( RANKING_TERM.ALL ) , (int)RANKING_TERM.ALL ) );                     // 0022総合

        OpenSelectList();
    }

    private void OnBattlePointScope( GameObject gameobject )
    {
        // Each toggle callback returns early when its value is already selected, so repeated
        // presses do not restart a pending reload.
        if( selectRankingType == RANKING_TYPE.BATTLE )
            return;

        UpdateRankingType( RANKING_TYPE.BATTLE );
        RequestUpdate();
    }

    private void OnEventScope( GameObject gameobject )
    {
        // When nothing is in session, nowRankingType is BATTLE and CheckRankingUpdate locks this
        // button.
        if( selectRankingType == nowRankingType )
            return;

        UpdateRankingType( nowRankingType );
        RequestUpdate();
    }

    private void OnDailyScope( GameObject gameobject )
    {
        if( selectRankingTerm == RANKING_TERM.DAY )
            return;

        UpdateRankingTerm( RANKING_TERM.DAY );
        RequestUpdate();
    }

    private void OnMonthlyScope( GameObject gameobject )
    {
        if( selectRankingTerm == RANKING_TERM.MONTH )
            return;

        UpdateRankingTerm( RANKING_TERM.MONTH );
        RequestUpdate();
    }

    private void OnTotalScope( GameObject gameobject )
    {
        if( selectRankingTerm == RANKING_TERM.ALL )
            return;

        UpdateRankingTerm( RANKING_TERM.ALL );
        RequestUpdate();
    }

    private void OnPersonalScope( GameObject gameobject )
    {
        if( selectRankingPickupType == RankingPickupType.Personal )
            return;

        UpdatePickupType( RankingPickupType.Personal );
        RequestUpdate();
    }

    private void OnGuildScope( GameObject gameobject )
    {
        if( selectRankingPickupType == RankingPickupType.Guild )
            return;

        UpdatePickupType( RankingPickupType.Guild );
        RequestUpdate();
    }

     //自分照準
    private void OnToSelf( GameObject gameobject )
    {
        // Focus presses always reload, though CheckRankingUpdate locks whichever focus button is
        // active.
        UpdateFocus( true );
        RequestUpdate();
    }

     //上位照準
    private void OnToTop( GameObject gameobject )
    {
        UpdateFocus( false );
        RequestUpdate();
    }
    #endregion

    #region ランキング開催ボタンのSwitch
    void SwitchRankingType()
    {
        // The event button shows as selected for any type other than BATTLE, including BOSS_BATTLE
        // picked from the select list.
        eventButton.SetButtonSelect( selectRankingType != RANKING_TYPE.BATTLE );
        battlePointButton.SetButtonSelect( selectRankingType == RANKING_TYPE.BATTLE );
    }

    void SwitchTermScope()
    {
        dailyButton.SetButtonSelect( selectRankingTerm == RANKING_TERM.DAY );
        monthlyButton.SetButtonSelect( selectRankingTerm == RANKING_TERM.MONTH );
        totalButton.SetButtonSelect( selectRankingTerm == RANKING_TERM.ALL );
    }

    #endregion

    #region ランキング情報取得
    void RequestUpdate()
    {
        // Stopping first cancels a reload still waiting, so quick successive changes send one
        // request, after the last change.
        StopCoroutine( UpdateRankingCoroutineName );
        StartCoroutine( UpdateRankingCoroutineName );
    }

    IEnumerator UpdateRanking()
    {
        // Button states update at once, the rows clear after 2 seconds, and the request goes out
        // 0.5 seconds later.
        waitUpdateObject.SetActive( true );

        CheckRankingUpdate();

        yield return new WaitForSeconds( 2.0f );

        foreach( var item in itemList )
        {
            WindowBase.CloseWnd( item );
        }
        

        yield return new WaitForSeconds( 0.5f );

        RequestRankingUpdate();
    }

    // 切り替え時にランキング情報を更新する.
    void CheckRankingUpdate()
    {
        // Corrects combinations the selected type does not support before the buttons and requests
        // use them.
        switch( selectRankingType)
        {
        case RANKING_TYPE.BATTLE:
            if( selectRankingPickupType == RankingPickupType.Guild )
            {
                // BATTLE rankings are personal only, so a stored Guild pickup is reset.
                UpdatePickupType( RankingPickupType.Personal );
            }
            break;

        case RANKING_TYPE.GUILD_QUEST:
            if( selectRankingScopeType == RankingScopeType.TowerGuild )
            {
                // Guild quest rankings have no TowerGuild scope, which matches the choices
                // OnChangeScope offers.
                UpdateRankingScopeType( RankingScopeType.All );
            }
            break;

        case RANKING_TYPE.EVENT_QUEST:
            if( selectRankingPickupType == RankingPickupType.Guild )
            {
                UpdatePickupType( RankingPickupType.Personal );
            }

            //イベント開催中
            var eventQuestModelInfo = EventQuestStatusModel.Get().Info;
            break;

        case RANKING_TYPE.GUILD_BATTLE:
            //ギルドバトル開催中
            var guildbattleModelInfo = GuildBattleStatusModel.Get().Info;
            break;
        }

        // The active focus button is locked so it cannot be pressed again while selected.
        focusSelfButton.SetButtonLock( focusSelf );
        focusSelfButton.SetButtonSelect( focusSelf );
        focusTopButton.SetButtonLock( !focusSelf );
        focusTopButton.SetButtonSelect( !focusSelf );

        SwitchRankingType();

        SwitchTermScope();

        personalButton.SetButtonSelect( selectRankingPickupType == RankingPickupType.Personal );

        //開催中のイベントがないときは押せないように
        bool isDiffNow = nowRankingType == RANKING_TYPE.BATTLE;
        // With no event in session, the event button is locked.
        eventButton.SetButtonLock( isDiffNow );

        //ギルドに入っていなかったら押せないように
        bool isGuildLock = UserInfoModel.Get().IsJoinedGuild();

        // イベントクエストとランクマッチでは個人ランキングのみ表示とするため、ギルドボタンを押せないようにする
        bool isDiffGuildEvent = selectRankingType == RANKING_TYPE.EVENT_QUEST;
        bool isDiffGuildBattle = selectRankingType == RANKING_TYPE.BATTLE;
        // Guild view is locked outside a guild and for EVENT_QUEST and BATTLE; outside a guild,
        // its selected state is left unchanged.
        guildButton.SetButtonLock( !isGuildLock || isDiffGuildEvent || isDiffGuildBattle );
        if( isGuildLock )
        {
            guildButton.SetButtonSelect( selectRankingPickupType == RankingPickupType.Guild );
        }
    }

    void RequestRankingUpdate( )
    {
        waitUpdateObject.SetActive( false );
        // BATTLE uses the PvP request, which takes no scope, page or pickup; focusSelf is sent as
        // 1 or 0.
        if( selectRankingType == RANKING_TYPE.BATTLE )
        {
            UserRankingModel.Get().RequestPvpUserRanking( selectRankingType , selectRankingTerm , focusSelf ? 1 : 0 );
        }
        else
        {
            // Other types go to the user or guild model according to pickup, and the response
            // arrives through the events subscribed in Opened.
            switch( selectRankingPickupType )
            {
            case RankingPickupType.Personal:
                UserRankingModel.Get().RequestUserRanking( selectRankingType , selectRankingTerm , (int)selectRankingScopeType , selectPage , focusSelf ? 1 : 0 );
                break;
            case RankingPickupType.Guild:
                GuildRankingModel.Get().RequestGuildRanking( selectRankingType , selectRankingTerm , (int)selectRankingScopeType , selectPage , focusSelf ? 1 : 0 );
                break;
            }
        }
    }
    #endregion
}
