/*
 * Keeps the client's gacha state: the lottery table chosen on the lineup screen, a throttle on how
 * often the model reloads, and four production controls that play draw animations. Table IDs are
 * built by adding position, job and sub offsets, and premium and reprinted gachas add a further
 * fixed offset or base ID. Each static draw method first returns if its production is busy. It
 * then asks the user to confirm when equipment slots are full or too few for the count, and
 * finally calls DrawLot. DrawLot applies the server result to the user, stack, inventory and feed
 * models and builds a GachaResult. ProductionControl sequences fades around the loading, standby,
 * playback and teardown of its production window.
 */
using System;
using Solleren.Griffon.Network;
using Game.NewResources;

namespace Griffon.Models
{
    public class GachaModel : IDisposable, IModel
    {
        /// <summary>
        /// Raised by Refresh with this model as the argument; Dispose removes every subscriber.
        /// </summary>
        public event Action<GachaModel> OnChange;

        /// <summary>
        /// Raised only by NotifyLineupSelectUpdate, so changing the lineup properties by themselves
        /// notifies no one.
        /// </summary>
        public event Action<GachaModel> OnChangeLineupSelect;
        

        /// <summary>
        /// Only UpdateModel writes this, and it writes true on each Request that is not throttled.
        /// </summary>
        public bool IsOnceFree { get; private set; }

        /// <summary>
        /// Overwritten by every completed DrawLot with the server's
        /// LotteryProbabilityUpCoefficient.
        /// </summary>
        public int PremiumProbabilityBonus { get; set; }

        /// <summary>
        /// Added to LineupSelect by ReprintedSelect.
        /// </summary>
        public int SelectedReprintedGachaBaseID { get; set; } //復刻ガチャのIDを保持しておく

        //陣形配置選択中の位置
        public int LineupPositionSelect { get; set; }
        /// <summary>
        /// When true, GetSelectLineupGachaID adds 1000000 to the lineup table ID; ResetLineupSelect
        /// always sets it to false.
        /// </summary>
        public bool LineupPositionSub { get; set; }
        /// <summary>
        /// Written only by the LineupJobSelect setter, so it holds 0 until that setter first runs,
        /// even though the backing job field starts as WARRIOR.
        /// </summary>
        public int LineupJobGachaID { get; private set; }

        JOB _lineupJobSelect = JOB.WARRIOR;
        /// <summary>陣形画面で選択されているジョブ</summary>
        public JOB LineupJobSelect
        {
            get { return _lineupJobSelect; }
            set
            {
                _lineupJobSelect = value;
                // Recomputing the job gacha ID here keeps LineupSelect in step with whichever job
                // was assigned last.
                LineupJobGachaID = LotteryTableHelper.ConvJobGachaID(value);
            }
        }

        /// <summary>陣形画面で選択されているジョブを通知する</summary>
        public void NotifyLineupSelectUpdate()
        {
            if (null != OnChangeLineupSelect) OnChangeLineupSelect(this);
        }

        /// <summary>陣形選択で選択されているガチャ</summary>
        public int LineupSelect
        {
            // Combines the current position, the job ID derived from the job, and the sub flag.
            get { return GetSelectLineupGachaID(LineupPositionSelect, LineupJobGachaID, LineupPositionSub); }
        }

        /// <summary>陣形選択で選択されているガチャ</summary>
        public static int GetSelectLineupGachaID(int position_gacha_id, int job_gacha_id, bool is_sub)
        {
            // The IDs are summed. For example, position 500000 with job ID j gives 500000 + j, and
            // 1500000 + j when is_sub is true.
            var ret = position_gacha_id + job_gacha_id;

            if (is_sub) ret += 1000000; //サブ用加算(1000000)

            return ret;
        }

        /// <summary>陣形選択で選択されているプレミアムガチャ</summary>
        public int PremiumSelect
        {
            // The premium single-draw table is the lineup ID plus 30000000; OnBuyUseCpItem uses
            // PremiumSelect + 10 as the matching multi-draw table.
            get { return LineupSelect + 30000000; }
        }

        /// <summary>
        /// The reprint ID is the lineup ID plus the stored base ID, so it depends on
        /// SelectedReprintedGachaBaseID having been set first.
        /// </summary>
        public int ReprintedSelect { get { return LineupSelect + SelectedReprintedGachaBaseID; } }

        public GachaModel()
        {
            // Each gacha type gets its own production control, bound to its own resource; the
            // shared-monster draw reuses RareGachaProduction's busy check.
            FreeGachaProduction = new ProductionControl(ResourceID.GachaProduction);
            RareGachaProduction = new ProductionControl(ResourceID.GachaProduction_Rare);
            PremiumGachaProduction = new ProductionControl(ResourceID.GachaProduction_Premium);
            EventGachaProduction = new ProductionControl(ResourceID.GachaProduction_Event);

            // Default lineup position, which stays in effect until ResetLineupSelect or a caller
            // replaces it.
            LineupPositionSelect = 100000;
            LineupPositionSub = false;
        }

        public void Dispose()
        {
            // Clearing the subscribers and deleting every production means a disposed model
            // neither notifies listeners nor leaves production windows behind.
            OnChange = null;
            OnChangeLineupSelect = null;
            DeleteProduction();
        }

        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        public void Save()
        {

        }
        public void Reset()
        {
            // Makes the next Request reload at once instead of waiting out the throttle interval.
            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// Earliest time at which Request may reload again; MinValue lets the first call through.
        /// </summary>
        System.DateTime timeCanBeRequested = DateTime.MinValue;
        public void Request()
        {
            // Inside the throttle window, listeners are only re-notified with the current state.
            // For example, if UT_GachaModel were five minutes, a second Request two minutes after
            // the first would only call Refresh.
            if (timeCanBeRequested > System.DateTime.Now)
            {
                Refresh();
                return;
            }
            // The next allowed reload is set to now plus ModelConstants.UT_GachaModel, and this
            // happens before UpdateModel runs.
            timeCanBeRequested = System.DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_GachaModel);
            UpdateModel();
            Refresh();
        }



        void UpdateModel()
        {
            IsOnceFree = true;
        }

        /// <summary>
        /// 陣形画面での選択には保存値を利用しない版
        /// </summary>
        public void ResetLineupSelect()
        {
            //ゲーム設定のプレミアムガチャの選択(配置、サブ)を利用する。
            var gameConfig = Config.GetGameConfig();
            int selectJob = gameConfig.LotPremiumSelectJob;
            bool isSub = gameConfig.LotPremiumSelectSub;
            int selectPos = gameConfig.LotPremiumSelectPosition;
            // All four values are read before the overrides below; an active lottery tutorial
            // forces the fallback position.
            bool isDuring = TutorialProgressionModel.IsDuringLot;
            #region
            // The premium job comes from the selected character and falls back to WARRIOR when no
            // character is selected.
            JOB PremiumSelectJob = JOB.WARRIOR;
            var playingCharacter = UserInfoModel.Get().GetSelectedCharacter();

            if (playingCharacter != null)
            {
                PremiumSelectJob = playingCharacter.JobType();

                // SWORDMASTER, MONK and WIZARD map to WARRIOR, FIGHTER and MAGICIAN respectively;
                // every other job passes through unchanged.
                switch (PremiumSelectJob)
                {
                    case JOB.SWORDMASTER:
                        PremiumSelectJob = JOB.WARRIOR;
                        break;
                    case JOB.MONK:
                        PremiumSelectJob = JOB.FIGHTER;
                        break;
                    case JOB.WIZARD:
                        PremiumSelectJob = JOB.MAGICIAN;
                        break;
                }
            }
            #endregion
            //サブのみ配置は、ジョブ限定とカブらせたくないのでなし。
            isSub = false;

            //チュートリアル＋編成が0（＝下段ガチャ）であれば、下段（＝後衛物理）にする。
            if (selectPos == 0 || isDuring)
            {
                // Either condition alone is enough because the test uses ||. A saved 300000
                // outside the tutorial is kept, but the same value during the tutorial becomes
                // 500000.
                selectPos = 500000;
            }

            // Assigning the job first also recomputes LineupJobGachaID; no OnChangeLineupSelect
            // event is raised here.
            LineupJobSelect = PremiumSelectJob;
            LineupPositionSub = isSub;
            LineupPositionSelect = selectPos;
        }

        /// <summary>
        /// 陣形画面での選択を保存
        /// </summary>
        public void SaveLineupSelect()
        {
            //ゲーム設定のプレミアムガチャの選択(配置、サブ)を利用する。
            var gameConfig = Config.GetGameConfig();
            // Writes the current job as an int, the sub flag and the position back into the game
            // config and sets WriteRequest; the premium draw callbacks call this after each
            // completed draw.
            gameConfig.LotPremiumSelectJob = (int)LineupJobSelect;
            gameConfig.LotPremiumSelectSub = LineupPositionSub;
            gameConfig.LotPremiumSelectPosition = LineupPositionSelect;
            gameConfig.WriteRequest = true;
        }

        public static GachaModel Get()
        {
            return Database.GetInstance().GetModel<GachaModel>("GachaModel");
        }

        //============================================
        // UI周り.
        //============================================
        #region チュートリアル後のイベントガチャ開示.

        /// <summary>イベントガチャを表示するか判定</summary>
        public static void IsDuringEventLot(GriffonData.LOTTERY_POSITION position
            , Action<GriffonData.LotteryData> OnEnable
            , Action OnDisable)
        {
            // Exactly one callback runs. OnDisable runs when StateId is below TutorialProgress_3
            // or no lottery data exists for this position and job; otherwise OnEnable receives
            // that data.
            var playerCharacter = UserInfoModel.Get().GetSelectedCharacter();

            if (EventTutorialConstants.TutorialProgress_3 <= playerCharacter.StateId)
            {
                var result = LotteryTableHelper.GetLotteryDataFromPosition(position, playerCharacter.JobType(), false);

                if (result != null)
                {
                    OnEnable(result);
                }
                else
                {
                    OnDisable();
                }
            }
            else
            {
                OnDisable();
            }
        }

        /// <summary>イベントのEXステップだったらガチャ有効</summary>
        public static void IsDuringExEventLot(GriffonData.LOTTERY_POSITION position
            , Action<GriffonData.LotteryData> OnEnable
            , Action OnDisable)
        {
            // The gate is EventScriptBase.IsSecondJob instead of tutorial progress; the lookup and
            // the callbacks otherwise behave as in IsDuringEventLot.
            if (EventScriptBase.IsSecondJob() == true)
            {
                var charData = UserInfoModel.Get().GetSelectedCharacter();

                var data = LotteryTableHelper.GetLotteryDataFromPosition(position, charData.JobType(), false);

                if (data != null)
                {
                    OnEnable(data);
                }
                else
                {
                    OnDisable();
                }
            }
            else
            {
                OnDisable();
            }
        }
        #endregion

        #region ガチャを買う
        public static void OnBuyUseCpItem(bool isOnce, Action<string, int, int> OnCanBuy, Action OnBuyCpRequest)
        {
            GachaModel model = Get();
            // Single draws use the premium table, and multi-draws use the table numbered 10 above
            // it.
            OnBuyUseCpItem(isOnce, model.PremiumSelect, model.PremiumSelect + 10, OnCanBuy, OnBuyCpRequest);
        }

        public static void OnBuyUseCpItem(bool isOnce, int onceTableID, int continuousTableID, Action<string, int, int> OnCanBuy, Action OnBuyCpRequest)
        {
            var model = UserInfoModel.Get();

            GriffonData.LotteryData lotteryData;
            string name = string.Empty;
            int cost = 0;

            if (isOnce)
            {
                lotteryData = LotteryTableHelper.GetLotteryData(onceTableID);
                name = lotteryData.name;
                cost = lotteryData.cost;
            }
            else
            {
                lotteryData = LotteryTableHelper.GetLotteryData(continuousTableID);

                name = lotteryData.name;

                // A first-time multi-draw price replaces the table cost only for bonus tables. For
                // example, with FirstMixLotteryPrice 1500 and a bonus table costing 3000, the
                // check uses 1500.
                if (model.FirstMixLotteryPrice.HasValue && lotteryData.isBonus)
                {
                    cost = model.FirstMixLotteryPrice.Value;
                }
                else
                {
                    cost = lotteryData.cost;
                }
            }

            // CP equal to the cost counts as enough. With less CP, OnCanBuy is never called and
            // the user gets either a notice or the CP dialog.
            if (model.Cp < cost)
            {
                // When the CP shop is disabled, only an OK notice is shown and no purchase path is
                // offered.
                if (SettingsModel.Get().IsDisabledCpShop)
                {
                    CommonDialog.Open_Ok(StringTableHelper.GetStringData(62, 1006u), null);
                }
                else
                {
                    CommonDialog.Open_CP((result, select_btn, dialog) =>
                    {
                        // The dialog closes first whatever the choice; an overwrite error then
                        // ends handling without acting on any button.
                        dialog.Close();

                        if (result == CommonDialog.Result.Error_OvreWrite) return;

                        switch (select_btn)
                        {
                            case CommonDialog.ButtonType.CP_CANCEL: return;
                            case CommonDialog.ButtonType.CP_BUY:
                                // The buy button hands control to the caller's OnBuyCpRequest,
                                // while the offer button opens the offer through NoahHandle.
                                OnBuyCpRequest();                                
                                break;
                            case CommonDialog.ButtonType.CP_OFFER:

                                GameMainObject.GetInstance().NoahHandle.RequestOfferOpen();

                                break;
                        }
                    });
                }
            }
            else
            {
                // The caller receives the lottery name, the current CP and the resolved cost so it
                // can confirm the draw.
                OnCanBuy(name, model.Cp, cost);
            }
        }
        #endregion

        #region ガチャを引く(API)

        //============================================
        // フリーガチャを引く.
        //============================================
        /// <summary>
        /// [フリーガチャ]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
        public static void DrawFreeLot(int code, int count, Action<GachaResult> OnComplete)
        {
            // Returns without drawing while the free production is preparing or playing.
            if (!Get().FreeGachaProduction.IsCanDraw()) return;
            DrawMessege(count
                , () =>
                {
                    DrawLot(code, count, (obj) =>
                    {
                        if (OnComplete != null) OnComplete(obj);
                    });
                });
        }

        //============================================
        // レアガチャを引く.
        //============================================
        /// <summary>
        /// [レアガチャ]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
        public static void DrawRareLot(int code, int count, Action<GachaResult> OnComplete)
        {
            // Same flow as the free draw, gated on the rare production.
            if (!Get().RareGachaProduction.IsCanDraw()) return;
            DrawMessege(count
                , () =>
                {
                    DrawLot(code, count, (obj) =>
                    {
                        if (OnComplete != null) OnComplete(obj);
                    });
                });
        }

        //============================================
        // プレミアムガチャを引く.
        //============================================
        /// <summary>
        /// [TOPチケットからプレミアムガチャ]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
		public static void DrawPremiumLotAtTicket(int code, int count, Action<GachaResult> OnComplete)
		{
			// Same gate and flow as DrawPremiumLot, but the callback fires the ticket-specific
			// event trigger.
			if(!Get().PremiumGachaProduction.IsCanDraw())return;
			DrawMessege(count
				,()=>{
					DrawLot(code, count, (obj) => {
                        EventTriggerExtensions.Event_Gacha_DrawPremiumGachaAtTicket(new EventTrigger());
                        // Persisting the lineup choice after the draw completes makes the next
                        // ResetLineupSelect start from the position that was actually used.
                        Get().SaveLineupSelect();	                    
                        if(OnComplete != null)OnComplete(obj);
	                });
				});
		}

        /// <summary>
        /// [プレミアムガチャ]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
        public static void DrawPremiumLot(int code, int count, Action<GachaResult> OnComplete)
        {
            // Gated on the premium production; after a completed draw the callback fires the
            // premium event trigger and saves the lineup choice before calling the caller.
            if (!Get().PremiumGachaProduction.IsCanDraw()) return;
            DrawMessege(count
                , () =>
                {
                    DrawLot(code, count, (obj) =>
                    {
						EventTriggerExtensions.Event_Gacha_DrawPremiumGacha(new EventTrigger());
						Get().SaveLineupSelect();
						if (OnComplete != null) OnComplete(obj);
                    });
                });
        }

        //============================================
        // イベントガチャを引く.
        //============================================
        /// <summary>
        /// [イベントガチャ]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
        public static void DrawEventLot(int code, int count, Action<GachaResult> OnComplete)
        {
            // Same flow as the free draw, gated on the event production.
            if (!Get().EventGachaProduction.IsCanDraw()) return;
            DrawMessege(count
                , () =>
                {
                    DrawLot(code, count, (obj) =>
                    {
                        if (OnComplete != null) OnComplete(obj);
                    });
                });
        }

        //============================================
        // 共有モンスターを探しにいく.
		//============================================
        /// <summary>
        /// [共有モンスターを探しにいく]を引く前の前リクエストを送りを実行する.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="count"></param>
        /// <param name="OnComplete"></param>
        public static void DrawSharedMonsterLot(int code, int count, Action<GachaResult> OnComplete)
        {
            // Shares the rare production's busy check rather than having its own.
            if (!Get().RareGachaProduction.IsCanDraw()) return;
            DrawMessege(count
                , () =>
                {
                    DrawLot(code, count, (obj) =>
                    {
                        if (OnComplete != null) OnComplete(obj);
                    });
                });
        }

        static void DrawMessege(int count, Action OnNext)
        {
            int invMax = UserInfoModel.Get().InventorySize;
            int invNow = ItemInventoryModel.Get().EquipItemList.Count;

            // Counts equipment only. With InventorySize 100 and 100 items, the full-inventory
            // warning appears; with 95 items and a count of 10, 5 free slots is less than 10, so
            // the shortage warning appears. Cancel drops the draw in both cases.
            if (invMax <= invNow)
            {
                // カウントが0以下
                CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(63, 1004u), () => { OnNext(); }, null);

            }
            else if (invMax - invNow < count)
            {
                //空きスロット数はメモリ数以下
                CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(63, 1003u), () => { OnNext(); }, null);
            }
            else
            {
                OnNext();
            }
        }

        static void DrawLot(int code, int count, Action<GachaResult> OnComplete)
        {
            var gwApi = NetworkManager.GetInstance().Web.Interface;
            // Sends the draw and, on completion, applies the result to shared models before
            // building the GachaResult handed to the caller.
            var task = gwApi.DrawLotAsync(code, count)
                .OnComplete((t) =>
                    {
                        // Only a completed task applies anything.
                        if (!t.IsCompleted) { return; }

                        UserInfoModel.UpdateFromOutside(t.Result.UserInfo);

                        var stackModel = StackItemModel.Get();
                        stackModel.UpdateStackedList(t.Result.StackedItemInfos);
                        stackModel.Refresh();

                        Get().PremiumProbabilityBonus = t.Result.LotteryProbabilityUpCoefficient;

                        var result = new GachaResult();
                        result.SetLotteryID(code);
                        result.SetSellInfo(t.Result.NormalGold, t.Result.RareGold, t.Result.DrewAt);
                        // Order matters here. The new equipment must be in workEquipItemList, with
                        // present items appended to it next, before UpdateList looks equipment up
                        // by ID in that list.
                        result.workEquipItemList = ItemInventoryModel.Get().AddItemList(t.Result.ItemInfos);
                        result.AddPresentItemList(t.Result.PresentItemInfos);
                        result.UpdateList(t.Result.LotResult);

                        //ユーザーフィードモデル更新
                        foreach (var workEq in result.workEquipItemList) //フィード用に結果チェック
                        {
                            // One item at or above RARITY_PURPLE_1 is enough to reset the request
                            // time of both the All and Item feeds; the loop stops at the first
                            // such item.
                            if (workEq.ItemData.rarity >= RARITY.RARITY_PURPLE_1)
                            {                                
                                FeedModel.Get().GetDicFeedModel(FeedFilterType.All).ResetRequestTime();
                                FeedModel.Get().GetDicFeedModel(FeedFilterType.Item).ResetRequestTime();
                                break;
                            }
                        }

                        CommunicationWaiting.CloseWnd();
                        // The waiting window closes before the caller receives the result.
                        if (OnComplete != null) OnComplete(result);
                    });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
        #endregion

        #region 不要機材を売る
        public static void SellDrewItem(RARITY rarity, int drewAt, Action OnComplete)
        {
            var gwApi = NetworkManager.GetInstance().Web.Interface;
            // drewAt comes from a GachaResult's sell info, and the rarity is sent as its int
            // value.
            var task = gwApi.SellDrewItemsAsync(drewAt, (int)rarity)
                .OnComplete((t) =>
                    {
                        if (!t.IsCompleted) { return; }

                        var list = ItemInventoryModel.Get().EquipItemList;

                        // Each returned ID removes every matching entry from the local equipment
                        // list; null IDs are skipped.
                        foreach (var item in t.Result.DeletedItemIds)
                        {
                            if (item != null)
                            {
                                list.RemoveAll(item2 => item2.Info.Id == item);
                            }
                        }

                        // Gold is raised locally by GoldIncome, and no user info is reloaded.
                        UserInfoModel.Get().Gold += t.Result.GoldIncome;

                        CommunicationWaiting.CloseWnd();
                        if (OnComplete != null) OnComplete();
                    });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
        #endregion

        /// <summary>演出を管理するもの</summary>
        public class ProductionControl
        {
            /// <summary>
            /// Called with "Start" right after playback begins and with "Finish" when the
            /// production window raises OnFinish; Delete removes every subscriber.
            /// </summary>
            public event Action<string> OnProductionEvent;
            /// <summary>
            /// Set by Production's first callback, then kept until Delete; null before the first
            /// Production call.
            /// </summary>
            UIGachaProductionController production;
            /// <summary>
            /// Marks a Loop in progress and blocks a second Loop until Stop, MandatoryStop or
            /// Delete clears it.
            /// </summary>
            bool isDuring;
            /// <summary>
            /// True from Loop's start until the fade-in is requested, which keeps IsCanDraw false
            /// while the standby production loads.
            /// </summary>
            bool isInPreparation;
            ResourceID productionResourse;
            public ProductionControl(ResourceID resourse_id)
            {
                productionResourse = resourse_id;
            }

            /// <summary>ガチャ演出を再生できるか</summary>
            public bool IsCanDraw()
            {
                // A draw is refused while the standby is being prepared or while a production is
                // playing.
                if (isInPreparation) { return false; }

                if (IsPlay()) { return false; }

                return true;
            }

            /// <summary>演出を作る</summary>
            public void Production(Action<UIGachaProductionController> action)
            {
                // The current production is passed in with the resource and parent. The first
                // callback stores the resulting window in production before the second hands it to
                // the caller.
                WindowGenerator.WindowResourceAction(
                    (obj) =>
                    {
                        production = obj;
                    }
                    , (obj) =>
                    {
                        action(obj);
                    }
                    , production, productionResourse, UIProductionController.GetProductionParent()
                );
            }

            /// <summary>演出を再生中か</summary>
            public bool IsPlay()
            {
                // With no window created yet, nothing counts as playing.
                if (production == null) { return false; }

                return production.IsPlay;
            }

            /// <summary>演出を削除する</summary>
            public void Delete()
            {
                if (production != null)
                {
                    // The window is destroyed and the reference cleared, so the next Production
                    // call starts without it.
                    production.DeleteThisObject();
                    production = null;
                }

                isDuring = false;
                isInPreparation = false;

                OnProductionEvent = null;
            }

            /// <summary>演出の更新を繰り返す</summary>
            public void Loop()
            {
                // The guard makes repeated Loop calls no-ops until the flags are reset.
                if (isDuring) return;
                isDuring = true;
                isInPreparation = true;

                // Sequence: fade out, create or fetch the production, show it in standby, then
                // fade back in and clear isInPreparation.
                UIProductionFade.FadeOut(
                    (fade) =>
                    {
                        Production((obj) =>
                        {
                            obj.gameObject.SetActive(true);
                            obj.PlayStandby();
                            fade.RequestAction(() =>
                                {
                                    fade._FadeIn(delegate { });
                                    isInPreparation = false;
                                }
                            );
                        });
                    }
                );
            }

            /// <summary>演出の更新を繰り返すのをやめる</summary>
            public void Stop()
            {
                if (production != null)
                {
                    // Stop does nothing while a production is playing and leaves both flags set;
                    // MandatoryStop skips this check.
                    if (production.IsPlay) { return; }

                    // The window is hidden behind a fade only when a Loop had shown it.
                    if (isDuring)
                    {
                        UIProductionFade.FadeOut(
                            (fade) =>
                            {
                                production.gameObject.SetActive(false);
                                fade.RequestAction(
                                    () => { fade._FadeIn(delegate { }); }
                                );
                            }
                        );
                    }
                }

                // Both flags are cleared even when no window exists, which lets Loop and IsCanDraw
                // proceed again.
                isInPreparation = false;
                isDuring = false;
            }

            public void MandatoryStop()
            {
                // Hides the window behind a fade even during playback, then clears both flags.
                if (production != null && isDuring)
                {
                    UIProductionFade.FadeOut(
                      (fade) =>
                      {
                          production.gameObject.SetActive(false);
                          fade.RequestAction(
                              () => { fade._FadeIn(delegate { }); }
                          );
                      }
                  );
                }

                isInPreparation = false;
                isDuring = false;
            }

            public void Play(GachaResult result)
            {
                // Playback runs inside the Production callback, so it waits until the window is
                // available.
                Production((prod) =>
                    {
                        prod.OnFinish += (obj) =>
                        {
                            if (OnProductionEvent != null) OnProductionEvent("Finish");
                        };
                        prod.PlayProduction(result);

                        // "Start" is raised after PlayProduction returns, and "Finish" later from
                        // the window's OnFinish handler.
                        if (OnProductionEvent != null) OnProductionEvent("Start");
                    });
            }
        }

        /// <summary>
        /// Created once in the constructor, one property per gacha type, and never replaced.
        /// </summary>
        public ProductionControl FreeGachaProduction { get; private set; }

        public ProductionControl RareGachaProduction { get; private set; }

        public ProductionControl PremiumGachaProduction { get; private set; }

        public ProductionControl EventGachaProduction { get; private set; }

        /// <summary>全ての演出を削除する</summary>
        public void DeleteProduction()
        {
            // Called by Dispose; each Delete also resets that control's flags and event
            // subscribers.
            FreeGachaProduction.Delete();
            RareGachaProduction.Delete();
            PremiumGachaProduction.Delete();
            EventGachaProduction.Delete();
        }
    }
}
