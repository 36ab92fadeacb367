/*
 * Keeps the list of items the shop currently offers, together with their remaining stock. It
 * refetches that list from the server only after a cache interval has passed, and stock is
 * decremented or removed as purchases and stock updates arrive. A purchase first checks the user's
 * CP and asks for confirmation in dialogs. Only then does it call the buy API, which updates the
 * user and item models and notifies listeners. The same file defines the per-entry shop and
 * exchange records, CP product and purchase-history records, and the skill-tree node types. Those
 * node types build per-level LevelSkillData from the skill tables, including attack totals and
 * condition icons gathered through chained actions and summons.
 */
using Solleren.Griffon.Network;
using Game;
using Game.Manager;
using GriffonData;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace Griffon.Models
{
    /// <summary>
    /// 購入可能なアイテム情報リストをもつデータ.
    /// </summary>
    public class ShopModel : IDisposable, IModel
    {
        /// <summary>
        /// Raised by Refresh after the list is reloaded, or when a cached list is reused.
        /// </summary>
        public event System.Action<ShopModel> OnChange;
        /// <summary>
        /// 購入したときのイベント.
        /// </summary>
        public event System.Action<ShopModel, List<int>> OnBuyTheItem;


        /// <summary>
        /// 取得できるアイテムのリスト.
        /// </summary>
        public List<ShopModelInfo> ShopItemList { get; private set; }



        /// <summary>
        /// 会話してたかどうかのフラグ用.
        /// 戻ったら会話するフラグ.
        /// 会話フローを途中で抜けたら立てる.
        /// </summary>
        public ClerkTalkType? TalkType { get; set; }

        /// <summary>
        /// 宝箱から参加してたかどうかのフラグ用.
        /// 戻ったら参加するフラグ.
        /// 会話フローを途中で抜けたら立てる.
        /// </summary>
        public bool EnterTalk { get; set; }

        public ShopModel()
        {
            // Starts empty so that lookups and ClearShopList work before the first fetch.
            ShopItemList = new List<ShopModelInfo>();
        }

        /// <summary>
        /// ショップ情報を消去する.
        /// </summary>
        public void ClearShopList()
        {
            // Each entry drops its master reference before the list is emptied.
            foreach (var info in ShopItemList) info.Dispose();
            ShopItemList.Clear();
        }

        /// <summary>
        /// イベントを消す.
        /// </summary>
        public void Dispose()
        {
            // Only the event subscriptions are cleared. The item list and the cache time are left
            // as they are.
            OnChange = null;
            OnBuyTheItem = null;
        }


        /// <summary>
        /// UI更新.
        /// </summary>
        public void Refresh()
        {
            if (this.OnChange != null) {
                this.OnChange(this);
            }
        }
        
		/// <summary>
		/// 保存は行わない.
		/// </summary>
		public void Save()
		{
			
		}


        /// <summary>
        /// 購入リストの有効期限をリセットする.
        /// </summary>
        public void Reset()
        {
            // Moving the expiry back to the minimum forces the next Request to fetch from the
            // server.
            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// Time until which the cached list is treated as current. MinValue means a fetch is due.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        /// <summary>
        /// 購入可能リストを更新する.
        /// </summary>
		public void Request(System.Action<ShopModel> OnComplete)
		{
            // While the cache is still current, the cached list is reused and listeners and
            // OnComplete are invoked right away, without a network call.
            if (timeCanBeRequested > DateTime.Now)
            {
                Refresh();
                if (OnComplete != null)
                {
                    OnComplete(this);
                }
                return;
            }

            // The expiry is set before the response arrives. A second Request made during the
            // fetch therefore takes the cached branch and sees the list as it stood then. For
            // example, a five-minute interval starting at 12:00 means calls up to 12:05 reuse the
            // list.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_ShopStockInfos);

            var api = NetworkManager.GetInstance().Web.Interface;
			var task = api.GetStockInfosAsync().OnComplete(
				(t) => {
					// Rebuilds the whole list from the response, then calls OnComplete before
					// Refresh raises OnChange.
					this.UpdateShopListAll(t.Result.StockInfos);
                    CommunicationWaiting.CloseWnd();
                    if (OnComplete != null)
                    {
                        OnComplete(this);
                    }
                    Refresh();
				});

			NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
		}

        /// <summary>
        /// 持ってる情報を全部消して、新しい情報に上書きする.
        /// </summary>
		public void UpdateShopListAll(List<StockInfo> list)
		{
			// Old entries are always discarded, so a null response leaves the shop empty.
			this.ClearShopList();
			if(list == null) return;

			foreach(var stock in list)
			{
			    // A null Stock means the item has no stock limit and is kept. A known count of
			    // zero or less is left out of the list.
			    if(stock.Stock != null && stock.Stock <= 0)
			    {
			        continue;
			    }

				// Stock codes that have no entry in the shop item table are dropped.
				var item = ShopItemTableHelper.GetShopItemInfo(stock.Code);
				if(item == null)
					continue;
                
                var model = new ShopModelInfo();
			    model.UpdateInfo(item, stock);
                this.ShopItemList.Add(model);
			}
		}
        
        /// <summary>
        /// 在庫情報にデータを適応する.
        /// </summary>
        public void UpdateShopInfo(StockInfo info)
        {
            // Ignores null updates and codes not present in the list. An entry whose new count is
            // no longer positive is removed.
            if (info == null)
            {
                return;
            }

            var result = ShopItemList.Find(obj => { return obj.ID == info.Code; });
            if (result == null)
            {
                return;
            }

            result.UpdateStock(info);
            if (!result.IsRemaining())
            {
                ShopItemList.Remove(result);
            }
        }

        /// <summary>
        /// 消費した数だけ減らす.
        /// </summary>
        public void Consumption(int id, int count)
        {
            // The count is added to the remaining number, so callers pass a negative amount to
            // reduce stock. With 5 left, Consumption(id, -2) leaves 3. With 2 left, the same call
            // reaches 0 and removes the entry. Entries with unlimited stock stay in the list.
            var result = ShopItemList.Find(obj => { return obj.ID == id; });
            if (result != null)
            {
                result.Consumption(count);
                if (!result.IsRemaining())
                {
                    ShopItemList.Remove(result);
                }
            }
        }



        /// <summary>
        /// 指定アイテムの情報を探す.
        /// </summary>
        public ShopModelInfo GetInfo(int shop_item_id)
        {
            // Returns null when the id is not in the current list.
            return this.ShopItemList.Find(obj => { return shop_item_id == obj.ID; });
        }


        /// <summary>
        /// ショップモデルを取る.
        /// </summary>
        public static ShopModel Get()
        {
            // Resolves the shared instance from the Database singleton under the key "ShopModel".
            return SingletonClass<Database>.GetInstance().GetModel<ShopModel>("ShopModel");
        }

        /// <summary>
        /// ショップからアイテムを買う.
        /// </summary>
        public static void BuyShopItem(int? present_user, int shop_item_id, int count, System.Action<string> OnComplete, System.Action<string> OnGoToBuyCp)
        {
            // The item is looked up in the cached shop list, so the price comes from the master
            // data of that entry.
            var itemInfo = Get().GetInfo(shop_item_id);
            var model = UserInfoModel.Get();

            // 所有アイテム最大所持許容数
            var isPosessionOld = true;

			// isPosessionOld is set to true just above, so this branch always runs.
			if(isPosessionOld)
            {
                // For example, a price of 100 CP, a count of 3 and 250 CP held give price_all 300
                // and rest_cp -50.
                var price_all = itemInfo.Master.cp * count;
                var rest_cp = model.Cp - price_all;

                // 期間限定で追加された仕組みのため、マイナスチェック必要.
                if (rest_cp < 0)
                {
                    // The shortage dialog shows the total price and the missing amount, 300 and 50
                    // in the example. Its OK button calls OnGoToBuyCp with an empty string, and
                    // the purchase itself is abandoned.
                    var message = string.Format(StringTableHelper.GetStringData(62, 1000), price_all, Mathf.Abs(rest_cp));
                    CommonDialog.Open_OkCancel(message, () =>
                    {
                        if (OnGoToBuyCp != null)
                        {
                            OnGoToBuyCp.Invoke(string.Empty);
                        }
                    }, null);
                    return;
                }
                
                string message_ok;
                // Gifting to a member uses a different message that also names the recipient. Both
                // messages show the item, the count, the current CP, the total and the CP left
                // after buying.
                if (present_user != null)
                {
                    var friend = MemberInfoModel.Get(present_user.Value);
                    message_ok = string.Format(StringTableHelper.GetStringData(62, 1004), friend.Name, itemInfo.Master.name, count, model.Cp, price_all, rest_cp);
                }
                else
                {
                    message_ok = string.Format(StringTableHelper.GetStringData(62, 1002), itemInfo.Master.name, count, model.Cp, price_all, rest_cp);
                }

                //それでも買うかどうか聞かれる
                CommonDialog.Open_OkCancel(message_ok, () =>
                {
                     // The buy request is sent only after the user confirms. Cancelling does
                     // nothing.
                     BuyShopItemFix(present_user, shop_item_id, count, OnComplete);
                }, null);
			}
		}

        /// <summary>
        /// 所持CPチェック OK以降の処理.
        /// </summary>
		private static void BuyShopItemFix(int? present_user, int shop_item_id, int count, System.Action<string> OnComplete)
		{
			// Reached only from the confirmation dialog in BuyShopItem, after the CP check has
			// passed.
			var api = NetworkManager.GetInstance().Web.Interface;
			var task = api.BuyItemAsync(shop_item_id, count).OnComplete(
                (t) => 
                {
                    // User info and stacked items are replaced with the server's values before
                    // local stock is decremented by the purchased count.
                    UserInfoModel.UpdateFromOutside(t.Result.UserInfo);
                    StackItemModel.UpdateFromOutside(t.Result.StackeItemInfos);

                    // 消費した数だけ在庫を減らす.
                    Get().Consumption(shop_item_id, -count);

                    // 更新.
                    CommunicationWaiting.CloseWnd();
                    // The model is fetched again from the singleton, so the event goes to the
                    // instance currently registered in Database.
                    var model = Get();

                    // OnComplete always receives an empty string, and it runs before OnBuyTheItem
                    // listeners.
                    if (OnComplete != null)
                    {
                        OnComplete(string.Empty);
                    }

                    // そして自分に
                    if (model.OnBuyTheItem != null)
                    {
                        // Collects the code of each stacked item in the response. A null
                        // collection yields an empty list.
                        var infoList = new List<int>();

                        if (t.Result.StackeItemInfos != null)
                        {
                            foreach (var info in t.Result.StackeItemInfos)
                            {
                                infoList.Add(info.Code);
                            }
                        }

                        model.OnBuyTheItem(model, infoList);
                    }
				});

            NetworkManager.GetInstance().Web.StartTask(task);
            // The waiting window opened here is closed in the completion callback.
            CommunicationWaiting.OpenWnd();
		}
    }

    /// <summary>
    /// ショップ情報データの基底クラス.
    /// </summary>
    public abstract class ShopModelInfoBase
    {
        /// <summary>
        /// Derived classes fill ID and ShopItemMasterID, and the stock, through their UpdateInfo
        /// methods.
        /// </summary>
        protected ShopModelInfoBase() { }

        /// <summary>ID.</summary>
        public int ID { get; protected set; }

        /// <summary>在庫に登録されたショップのアイテムID.</summary>
        public int ShopItemMasterID { get; protected set; }

        /// <summary>残り個数.</summary>
        public int? RemainingNumber { get; protected set; }

        /// <summary>
        /// 在庫のデータだけ更新する.
        /// </summary>
        public void UpdateStock(StockInfo stock)
        {
            // Overwrites the count with the server value, including null.
            RemainingNumber = stock.Stock;
        }

        /// <summary>
        /// 消費した数だけ減らす.
        /// </summary>
        public void Consumption(int count)
        {
            // Unlimited stock is not changed. Otherwise the signed count is added, so a negative
            // count reduces the stock.
            if (RemainingNumber != null)
            {
                RemainingNumber += count;
            }
        }

        /// <summary>
        /// 売れ残っているか.
        /// </summary>
        /// <returns>売っているものがなくなったらfalse.</returns>
        public bool IsRemaining()
        {
            if (RemainingNumber == null)
            {
                return true;
            }

            // True only while a known count is above zero.
            return 0 < RemainingNumber;
        }
    }

    /// <summary>
    /// ショップ情報データ.
    /// </summary>
    public class ShopModelInfo : ShopModelInfoBase, IDisposable
    {
        /// <summary>親データ.</summary>
        private ShopItemInfo master;

        /// <summary>
        /// Filled later through UpdateInfo. Until then ID and ShopItemMasterID are 0.
        /// </summary>
        public ShopModelInfo()
        {
        }
        
        /// <summary>親データ.</summary>
        public ShopItemInfo Master
        {
            // Loaded lazily from the shop item table by ShopItemMasterID. This also restores the
            // reference after Dispose has set it to null.
            get
            {
                if (master == null)
                {
                    UpdateInfo(ShopItemTableHelper.GetShopItemInfo(ShopItemMasterID));
                }
                return master;
            }
        }

        /// <summary>
        /// デストラクタ.
        /// </summary>
        public void Dispose()
        {
            // Only the master reference is dropped. The next Master access reloads it.
            master = null;
        }

        /// <summary>
        /// アイテムと在庫の情報を更新する.
        /// </summary>
        public void UpdateInfo(ShopItemInfo info, StockInfo stock)
        {
            // ID and ShopItemMasterID both take the table id, which matches the stock code used
            // for lookups in ShopModel.
            this.ID = info.id;
            this.ShopItemMasterID = info.id;
            UpdateStock(stock);
            UpdateInfo(info);
        }

        /// <summary>
        /// アイテム情報を更新する.
        /// </summary>
        public void UpdateInfo(ShopItemInfo info)
        {
            master = info;
        }
    }

    /// <summary>
    /// 交換所情報データ.
    /// </summary>
    public class ExchangeShopModelInfo : ShopModelInfoBase, IDisposable
    {
        /// <summary>交換種別.</summary>
        private EXCHANGE_TYPE ExchangeType { get; set; }

        /// <summary>親データ.</summary>
        private ExchangeContentTableInfo master;

        /// <summary>
        /// The exchange type picks which table Master is reloaded from.
        /// </summary>
        public ExchangeShopModelInfo(EXCHANGE_TYPE type)
        {
            ExchangeType = type;
        }

        /// <summary>親データ.</summary>
        public ExchangeContentTableInfo Master
        {
            // Loaded lazily by exchange type and ShopItemMasterID when no record has been set yet,
            // or after Dispose.
            get
            {
                if (master == null)
                {
                    UpdateInfo(ExchangeTableHelper.GetExchangeContentInfo(ExchangeType, ShopItemMasterID));
                }
                return master;
            }
        }

        /// <summary>
        /// デストラクタ.
        /// </summary>
        public void Dispose()
        {
            master = null;
        }

        /// <summary>
        /// アイテムと在庫の情報を更新する.
        /// </summary>
        public void UpdateInfo(ExchangeContentTableInfo info, StockInfo stock)
        {
            // Both ids take the exchange record's code, and the stock count is applied before the
            // record is stored.
            this.ID = info.code;
            this.ShopItemMasterID = info.code;
            UpdateStock(stock);
            UpdateInfo(info);
        }

        /// <summary>
        /// アイテム情報を更新する.
        /// </summary>
        public void UpdateInfo(ExchangeContentTableInfo info)
        {
            master = info;
        }
    }

    /// <summary>
    /// 取得できるショップアイテム情報.
    /// </summary>
    public class CPShopModelInfo
    {
        /// <summary>
        /// 取得できるショップアイテム情報.
        /// </summary>
        public CPShopModelInfo(int id, string productId, int cp, float price, int bonus_cp, int diamond, string comment)
        {
            // All values are set once here and are read-only afterwards.
            ID = id;
            ProductID = productId;
            CP = cp;
            Price = price;
            BonusCp = bonus_cp;
            BonusDiamond = diamond;
            Comment = comment;
        }

        public int ID { get; private set; }

        public string ProductID { get; private set; }

        public int CP { get; private set; }

        public float Price { get; private set; }

        public int BonusCp { get; private set; }

        public int BonusDiamond { get; private set; }

        public string Comment { get; private set; }
    }

    /// <summary>
    /// 購入履歴.
    /// </summary>
    public class ShopBuyingHistoryModelInfo : IDisposable
    {
        /// <summary>
        /// Values stay at their defaults until UpdateInfo is called.
        /// </summary>
        public ShopBuyingHistoryModelInfo()
        {
        }

        /// <summary>Id.</summary>
        public int Id { get; private set; }
        /// <summary>購入時刻.</summary>
        public System.DateTime BoughtTime { get; private set; }
        /// <summary>購入個数.</summary>
        public int Count { get; private set; }
        /// <summary>アイテム名.</summary>
        public string ItemName { get; private set; }

        /// <summary>ゴミ処理.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 更新処理.
        /// </summary>
        public void UpdateInfo(ShopHistory info)
        {
            this.Id = info.Id;
            // The server timestamp is converted through UnixTime and then to local time for
            // display.
            this.BoughtTime = UnixTime.Convert(info.CreatedAt).ToLocalTime();
            this.Count = info.Count;
            // The item name is passed through Database.ConvSVString before it is stored.
            this.ItemName = Database.ConvSVString(info.ItemName);
        }
    }

    /// <summary>
    /// LevelUpの強化表示用
    /// </summary>
    public class LevelSkillData
    {
        /// <summary>
        /// SKILL_DATA
        /// </summary>
        public GriffonData.SKILL_DATA skillData { get; set; }

        /// <summary>
        /// 物理ステータス
        /// </summary>
        public float PhysicalPower { get; private set; }

        /// <summary>
        /// 魔法ステータス
        /// </summary>
        public float MagicalPower { get; private set; }

        /// <summary>
        /// 追加ステータス文字列
        /// </summary>
        public string AddStateText { get; set; }

        /// <summary>
        /// 状態異常項目(何もなれないなら空)
        /// </summary>
        public ATTRIBUTE Attribute { get; set; }

        /// <summary>
        /// 次のレベルに必要なスキルポイント
        /// </summary>
        public int UseNextLevelSkillPoint { get; private set; }

        /// <summary>
        /// 条件リスト
        /// </summary>
        public List<string> ConditionIconNameList { get; private set; }

        /// <summary>
        /// Builds display data for one skill level. Attack totals and condition icons come from
        /// walking the skill's actions, and the point cost comes from the data for the next level.
        /// </summary>
        public LevelSkillData(GriffonData.SKILL_DATA _skillData, GriffonData.SKILL_DATA nextSkillData)
        {
            this.ConditionIconNameList = new List<string>();
            this.skillData = _skillData;

            // With no next level the cost is 0. Setup relies on this for the last entry of a skill
            // group.
            if (nextSkillData != null) {
                this.UseNextLevelSkillPoint = nextSkillData.requiredPoints;
            }else{
                this.UseNextLevelSkillPoint = 0;
            }
            this.AddStateText = string.Empty;

            float physical = 0;
            float magical = 0;

            // Both totals start at 0 and are accumulated through ref parameters across every
            // action reached.
            PickupSkillConditionForSkill(this.skillData, this.ConditionIconNameList, ref physical, ref magical);

            PhysicalPower = physical;
            MagicalPower = magical;
        }

        /// <summary>
        /// スキルに含まれる攻撃力ステータスを取得する
        /// </summary>
        private void PickupSkillConditionForSkill(GriffonData.SKILL_DATA skillData, List<string> conditionIconNameList, ref float physical, ref float magical)
        {
            // Null skill data leaves the totals at 0 and the icon list empty.
            if (skillData == null) {
                return;
            }

            for (int i = 0; i < skillData.skillActions.Count; ++i) {
                PickupSkillConditionForSkillAction(skillData.skillActions[i], conditionIconNameList, ref physical, ref magical);
            }
        }

        private void PickupSkillConditionForSkillAction(GriffonData.SKILL_ACTION_DATA skillAction, List<string> conditionIconNameList, ref float physical, ref float magical)
        {
            if (skillAction == null) {
                return;
            }

            // Attack values are summed over every action reached, including chained, synchronised
            // and summoned ones. A skill with two actions of 10 and 15 physical attack gives a
            // PhysicalPower of 25.
            physical += skillAction.PhysicalAttack;
            magical += skillAction.MagicAttack;

            // 状態異常項目
            if (skillAction.attributeType != Solleren.Griffon.Network.ATTRIBUTE.NORMAL) {
                // Actions are visited in order, so the last non-NORMAL attribute found wins.
                Attribute = skillAction.attributeType;
            }

            // Conditions on the target and conditions on the user both add icons to the same list.
            PickupSkillConditionForCondition(skillAction.condition.data, this.ConditionIconNameList);
            PickupSkillConditionForCondition(skillAction.selfCondition.data, this.ConditionIconNameList);

            // 次のアクションに繋げるスキルアクション.
            PickupSkillConditionForSkillAction(skillAction.synchroSkillActionData, conditionIconNameList, ref physical, ref magical);
            // The synchronised action is visited before the next action, and each one recurses
            // until a null link is reached.
            PickupSkillConditionForSkillAction(skillAction.nextSkillActionData, conditionIconNameList, ref physical, ref magical);

            // 召喚をしていたらその召喚物のスキルのアイコンを列挙しておく.
            if (skillAction.summonID != 0) {
                // A summon's own skills are added into the same totals and icons, through the
                // mob's skill slots.
                PickupSkillConditionForSummonObject(MobTableHelper.GetMobData(skillAction.summonID), conditionIconNameList, ref physical, ref magical);
            }
        }

        private void PickupSkillConditionForSummonObject(GriffonData.MOB_DATA mobData, List<string> conditionIconNameList, ref float physical, ref float magical) {
            if (mobData == null) {
                return;
            }

            for (int i = 0; i < mobData.skilSlot.Count; ++i) {
                // Slots with a zero id or a zero level are skipped. Each remaining slot is looked
                // up at its own level.
                if (mobData.skilSlot[i].id != 0 && mobData.skilSlot[i].level != 0) {
                    PickupSkillConditionForSkill(SkillTableHelper.GetSkillData(mobData.skilSlot[i].id, mobData.skilSlot[i].level), conditionIconNameList, ref physical, ref magical);
                }
            }
        }

        private void PickupSkillConditionForCondition(GriffonData.ConditionData condition, List<string> conditionIconNameList)
        {
            if (condition == null) {
                return;
            }

            // Unused conditions, conditions without visual data and conditions whose icon name is
            // empty add nothing.
            for (int i = 0; i < condition.conditions.Count; ++i)
            {
                ConditionEffectData cond = condition.conditions[i];
                if (cond.type == BATTLE_CONDITION.UNUSING){
                    continue;
                }

                ConditionAction actionType = BattleConditionToConditionAction.Convert(cond.type);
                ConditionVisualData condVisualData = DatabaseAsset.GetInstance().GetConditionVisualData(actionType);
                if (condVisualData == null){
                    continue;
                }

                string iconName = Condition.EffectOnly.GetIconName(condVisualData, cond.param);

                if (string.IsNullOrEmpty(iconName)){
                    continue;
                }

                // Icon names are added only once, so the list keeps the order in which each icon
                // was first found.
                if (!conditionIconNameList.Exists(x => { return x.CompareTo(iconName) == 0; })){
                    conditionIconNameList.Add(iconName);
                }
            }
        }
    }

    /// <summary>
    /// 育成情報系スキルの元情報
    /// </summary>
    public abstract class BuildupSkillNodeBase
    {
        /// <summary>
        /// LevelData must be filled by a derived Setup before any level-based property is read.
        /// </summary>
        protected BuildupSkillNodeBase() { }
        //==========================================================
        //	プロパティ
        //==========================================================
        public uint masterSkillCode { get; set; }

        public string SkillName {
            get {
                // This getter and the power getters below rely on LevelData holding the current
                // Level. GetLevelData returns null when it does not.
                return NowLevelData().skillData.name;
            }
        }

        public int Level { get; protected set; }	// 現在のレベル

        public int MaxLevel { get; protected set; }
        
        public bool IsMaxLevel {
            get {
                // Compares for exact equality with MaxLevel, as set by Setup.
                return this.Level == this.MaxLevel;
            }
        }

        public float PhysicalPower {
            get {
                return NowLevelData().PhysicalPower;
            }
        }

        public float MagicPower {
            get {
                return NowLevelData().MagicalPower;
            }
        }

        public bool IsEquip { get; set; }	// 装着している

        public int SkillSlot { get; set; }

        /// <summary>
        /// 条件未成立でロック中
        ///例1
        ///- 初期条件は生産職の未開放スキルはロック
        ///例2
        ///条件
        ///- スキルAは、開始時に習得済み
        ///- スキルBは、次のすべてがあてはまる
        ///--Aが5以上
        ///例例2では、Aが5以上になるまではロック
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// 習得しているかどうか
        /// </summary>
        public bool IsLearnt {
            get {
                // Level 0 is the unlearnt state, which has its own LevelData entry.
                return this.Level > 0;
            }
        }

        /// <summary>
        /// 現在見ているツリー
        /// </summary>
        public virtual bool IsNowViewing { get; set; }

        /// <summary>
        /// レベルごとの情報
        /// </summary>
        public SortedList<int, LevelSkillData> LevelData { get; protected set; }

        /// <summary>
        /// Change Check
        /// </summary>
        public bool IsDirty { get; set; }


        #region methods.
        
        public void SetNowLevel(int nowLevel)
        {
            // Applying a real level clears both the dirty flag and the lock that Setup set.
            this.Level = nowLevel;
            this.IsDirty = false;
            this.IsLocked = false;
        }

        /// <summary>
        /// 今のレベルポインタを取得.
        /// </summary>
        public LevelSkillData NowLevelData()
        {
            int level = Level;
            return GetLevelData(level);
        }


        /// <summary>
        /// 次のレベルポインタを取得.
        /// </summary>
        public LevelSkillData NextLevelData()
        {
            // At MaxLevel this asks for a level that may not exist, and then logs an error and
            // returns null.
            int level = Level + 1;
            return GetLevelData(level);
        }

        /// <summary>
        /// レベルに該当する情報を取得.
        /// </summary>
        public LevelSkillData GetLevelData(int level)
        {
            LevelSkillData result;
            // Missing levels are logged with the skill code and return null instead of throwing.
            if (LevelData.TryGetValue(level, out result)) {
                return result;
            }

            Logger.Error(String.Format("SkillData({0}) Level({1}) : Skill level data not found!", this.masterSkillCode, level));
            return null;
        }

        /// <summary>
        /// 習得できるか
        /// </summary>
        /// <param name="canLearning">教えてくれる人がいる</param>
        public void SetCanLearning(bool canLearning)
        {
            // Sets the node back to unlearnt. It stays locked only when no teacher is available.
            this.Level = 0;
            this.IsLocked = canLearning ? false : true;
            this.IsDirty = false;
        }
        
        #endregion
    }

    /// <summary>育成や装備に使用するスキルを表現するクラス</summary>
    public class BuildupSkillNode : BuildupSkillNodeBase
    {
        //==========================================================
        //	プロパティ
        //==========================================================
        /// <summary>基本属性(初級、中級、上級、レジェンダリー)</summary>
        public GriffonData.SkillTreeNode.AncestryType Ancestry { get; private set; }

        /// <summary>専用スキル	</summary>
        public BuildupExSkillNode ExSkillNode { get; private set; }

        public override bool IsNowViewing { get; set; }

        public List<ParentSkill> ParentCodeList { get; private set; }

        public List<BuildupSkillNode> Children { get; private set; }

        /// <summary>スキルの上昇分</summary>
        public int PlusSkillLevel { get; private set; }

        //次のレベルへの数値をまとめて取るのに使ってる要素.
        public int TotalSkillPoint {
            // Adds up the next-level cost of every entry from the current level upward. For
            // entries 0 to 3 costing 1, 2, 3 and 0 at Level 1, the total is 2 + 3 + 0 = 5.
            get {
                var point = 0;
                foreach (var level in LevelData) {
                    if (level.Key >= this.Level) {
                        point += level.Value.UseNextLevelSkillPoint;
                    }
                }
                return point;
            }
        }
        //==========================================================
        //	初期化
        //==========================================================
        public bool Setup(GriffonData.SkillTreeNode skillNode, int plusSkillLevel)
        {
            //最初にスキルデータを全部取ってくる
            List<SKILL_DATA> skillDataList = SkillTableHelper.GetSkillGroup(skillNode.masterSkillCode);
            // 未定義
            if (skillDataList.Count == 0) {
                // An empty skill group makes Setup fail before any member is initialised, so the
                // lists stay null.
                Logger.Error(String.Format("SkillData({0}) : skill level data not found", skillNode.masterSkillCode));
                return false;
            }

            // メンバー初期化
            this.ParentCodeList = new List<ParentSkill>();
            this.LevelData = new SortedList<int, LevelSkillData>();
            this.Children = new List<BuildupSkillNode>();

            // Dirtyするまで更新処理をしない
            IsDirty = true;

            // レベルを適応するまでロック
            IsLocked = true;

            // スキルコード
            masterSkillCode = skillNode.masterSkillCode;

            // From here every value is copied from the tree node, including the bonus level passed
            // in.
            this.Ancestry = skillNode.Ancestry;

            // スキルの上昇分
            PlusSkillLevel = plusSkillLevel;

            // レベルに対しての情報
            LevelData.Add(0, new LevelSkillData(skillDataList[0], skillDataList[0]));
            // Level 0 uses the first table entry both as its own data and as its next data, so its
            // cost is the first entry's requiredPoints.
            int count = skillDataList.Count;

            for (int i = 0; i < count; ++i)
            {
                SKILL_DATA skillData = skillDataList[i];

                // スキルマスタに登録されているレベルが通信で送られてきたレベルの範囲内なら追加する
                if (skillData.level > skillNode.masterSkillMaxLevel) {
                    continue;
                }

                // Each entry's cost comes from the following list entry, even when that entry lies
                // above the maximum and is skipped. The last list entry gets a cost of 0.
                SKILL_DATA nextSkillData = (i != count - 1) ? skillDataList[i + 1] : null;
                LevelData.Add(skillData.level, new LevelSkillData(skillData, nextSkillData));
            }

            this.MaxLevel = skillNode.masterSkillMaxLevel;

            // Parent terms and the exclusive skill are set up only after the level data is
            // complete.
            AddLearningTerm(skillNode);
            
            SetupExSkill();

            return true;
        }

        /// <summary>
        /// 専用スキル初期化.
        /// </summary>
        public void SetupExSkill()
        {
            // A returned id of 0 means the skill has no exclusive skill, and ExSkillNode is then
            // cleared.
            uint exSkillId = PrefixTableHelper.GetExSkillIdFromSkillId(masterSkillCode);
            if (exSkillId != 0) {
                this.ExSkillNode = new BuildupExSkillNode();
                this.ExSkillNode.Setup(exSkillId, this);

                // レベルを登録する.
                var skills = ItemInventoryModel.Get().GetExSkills(SkillTreeBuildModel.SkillTreeTarget, false);
                var exSkill = skills.Find(obj => { return obj.id == exSkillId; });
                if (exSkill != null) {
                    this.ExSkillNode.SetNowLevel(exSkill.level);
                }
            }
            else {
                this.ExSkillNode = null;
            }
        }

        /// <summary>
        /// 前提条件のスキルを追加する.
        /// </summary>
        public void AddLearningTerm(GriffonData.SkillTreeNode skillNode)
        {
            // 前提条件のスキルはなし.
            if (skillNode.parentMasterSkillCode == 0) {
                // A parent code of 0 means the node has no prerequisite.
                return;
            }

            // Each parent code is stored once. A second tree node with the same parent is logged
            // as a duplicate and ignored.
            var parentSkill = this.ParentCodeList.FirstOrDefault(parent => parent.MasterSkillCode == skillNode.parentMasterSkillCode);
            if (parentSkill == null) {
                this.IsDirty = true;
                this.ParentCodeList.Add(new ParentSkill(skillNode));
            }
            else {
                Logger.Error(String.Format("SkillNode({0}) : Parent duplicate : parent({1})", this.masterSkillCode, skillNode.parentMasterSkillCode));
            }
        }

        public void AddChild(BuildupSkillNode child)
        {
            // Adding a child that is already present, by Equals, has no effect.
            var f = Children.FirstOrDefault(c => c.Equals(child));
            if (f == null) {
                Children.Add(child);
            }
        }

        /// <summary>
        /// スキルに必要な前提
        /// </summary>
        public class ParentSkill
        {
            /// <summary>
            /// Only the code and the required level are copied. SkillNode has to be linked
            /// separately before IsAchievedTerms is called.
            /// </summary>
            public ParentSkill(GriffonData.SkillTreeNode node)
            {
                this.MasterSkillCode = node.parentMasterSkillCode;
                this.UseLevel = node.parentUseLevel;
            }

            /// <summary>習得条件にする前提スキル	</summary>
            public uint MasterSkillCode { get; private set; }

            /// <summary>習得条件のスキルレベル	</summary>
            public int UseLevel { get; set; }

            /// <summary>スキルノード(ロジック用)</summary>
            public BuildupSkillNode SkillNode { get; set; }

            public bool IsAchievedTerms()
            {
                // The parent must be learnt and at least at UseLevel. With UseLevel 5, a parent at
                // level 4 is not enough.
                if (!SkillNode.IsLearnt) {
                    return false;
                }

                if (SkillNode.Level < this.UseLevel) {
                    return false;
                }
                
                return true;
            }
        }
    }

    /// <summary>
    /// 育成や装備に使用する専用スキルを表現するクラス
    /// </summary>
    public class BuildupExSkillNode : BuildupSkillNodeBase
    {
        //==========================================================
        //	プロパティ
        //==========================================================
        public BuildupSkillNode BaseSkillNode { get; private set; }

        //==========================================================
        //	初期化
        //==========================================================
        public bool Setup(uint exSkillID, BuildupSkillNode baseSkillNonde)
        {
            // The base node is stored first, before any lookup that can fail.
            this.BaseSkillNode = baseSkillNonde;

            //最初にスキルデータを全部取ってくる
            List<SKILL_DATA> skillDataList = SkillTableHelper.GetSkillGroup(exSkillID);

            // 未定義
            if (skillDataList == null) {
                // Only a null group fails here, and LevelData is then left as it was.
                Logger.Error("ExtendSkill Not Found! " + exSkillID);
                return false;
            }

            LevelData = new SortedList<int, LevelSkillData>();

            // Dirtyするまで更新処理をしない
            IsDirty = true;

            // レベルを適応するまでロック
            IsLocked = true;

            // スキルコード
            masterSkillCode = exSkillID;

            // レベルに対しての情報
            LevelData.Add(0, new LevelSkillData(skillDataList[0], skillDataList[0]));
            // Level 0 reuses the first entry as its own data and as its next data, as in
            // BuildupSkillNode.Setup.
            int count = skillDataList.Count;
            for (int i = 0; i < count; ++i) {
                SKILL_DATA data = skillDataList[i];
                SKILL_DATA nextData = (i != count - 1) ? skillDataList[i + 1] : null;
                LevelData.Add(data.level, new LevelSkillData(data, nextData));
                // No maximum level is given here, so MaxLevel grows to the highest level seen in
                // the group.
                if (this.MaxLevel < data.level) this.MaxLevel = data.level;
            }
            return true;
        }
    }
}
