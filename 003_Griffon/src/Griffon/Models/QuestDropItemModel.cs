/*
 * Tallies what a quest run drops, for display on the result screen. DropItemDic maps each drop
 * type to a DropItemInfo that pairs an effect-id function with a counting action. Both are called
 * with (item_code, drop_type, value) by whoever looks up the entry for a drop. Counting actions
 * add to the public counters and set IsUpdate, RequestRefresh notifies OnChange only once
 * something was counted, and Reset zeroes the counters for the next run. One shared instance is
 * obtained through Get.
 */
using System.Collections.Generic;
using System;
using GriffonData;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class QuestDropItemModel : IDisposable,IModel
    {
        public event System.Action<QuestDropItemModel> OnChange;

        public int CapperBoxCount { get; private set; }
        public int SilverBoxCount { get; private set; }
        public int GoldBoxCount { get; private set; }
        public int RainbowBoxCount { get; private set; }
        public int DragonBoxCount { get; private set; }
        public int GoldCount { get; private set; }
        public int JewelCount { get; private set; }
        public int TicketsCount { get; private set; }
        public int EvolutionItemCount { get; private set; }

        public uint GuildPointCount { get; private set; }
        /// <summary>
        /// Only stored here; Reset leaves it unchanged.
        /// </summary>
        public bool IsGuildPointDropQuest { set; get; }

        public int ExpCount { get; private set; }
        /// <summary>
        /// Every counting method sets this and only Reset clears it; it gates RequestRefresh.
        /// </summary>
        private bool IsUpdate { set; get; }

        /// <summary>
        /// ドロップしたアイテム一覧
        /// </summary>
        public Dictionary<dropitemtype, DropItemInfo> DropItemDic { get; private set; }

        public QuestDropItemModel()
        {
            // Each drop type gets exactly one entry, since Dictionary.Add throws on a duplicate
            // key. Types whose counting action is empty only supply an effect and leave the
            // counters untouched. ZENY adds its value to GoldCount, EXP adds to ExpCount, and
            // STACKED routes by item type.
            Dictionary<dropitemtype, DropItemInfo> temp = new Dictionary<dropitemtype, DropItemInfo>();
            temp.Add(dropitemtype.DROPITEM_ZENY,     new DropItemInfo((item_code, drop_type, value) => { return 80000061; },   CountUpGold));
            temp.Add(dropitemtype.DROPITEM_STACKED,  new DropItemInfo(GetStackItemEffect,CountStackItemDrop));
            temp.Add(dropitemtype.DROPITEM_COIN,     new DropItemInfo((item_code, drop_type, value) => { return 80000041; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_ITEM1,    new DropItemInfo((item_code, drop_type, value) => { return 80000041; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_ITEM2,    new DropItemInfo((item_code, drop_type, value) => { return 80000041; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_ITEM3,    new DropItemInfo((item_code, drop_type, value) => { return 80000041; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_CAPPER,   new DropItemInfo((item_code, drop_type, value) => { return 80000311; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_SILVER,   new DropItemInfo((item_code, drop_type, value) => { return 80000312; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_DRAGON,   new DropItemInfo((item_code, drop_type, value) => { return 80000314; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_GOLD,     new DropItemInfo((item_code, drop_type, value) => { return 80000313; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_RAINBOW,  new DropItemInfo((item_code, drop_type, value) => { return 80000315; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_UR,       new DropItemInfo((item_code, drop_type, value) => { return 80000316; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_HR,       new DropItemInfo((item_code, drop_type, value) => { return 80000317; },   (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_KING,     new DropItemInfo((item_code, drop_type, value) => { return 80000318; },   (item_code, drop_type, value) => { }));
            // A treasure drop carries the box type in value and always counts a single box; for
            // example, value GOLD adds 1 to GoldBoxCount.
            temp.Add(dropitemtype.DROPITEM_TREASURE, new DropItemInfo(GetTreasuerBoxDropEffect,(item_code, drop_type, value) => { CountTreasuerBoxDrop(item_code, drop_type, value, 1); }));
            // Guild points are not counted per drop; the total arrives through
            // UpdateTotalDropGuildPoint instead.
            temp.Add(dropitemtype.DROPITEM_GUILDPOINT, new DropItemInfo(GetGuildPointDropEffect, (item_code, drop_type, value) => { }));
            temp.Add(dropitemtype.DROPITEM_EXP,      new DropItemInfo((item_code, drop_type, value) => { return 80000371; },   CountExp));
            DropItemDic = temp;
        }

        /// <summary>
        /// Chooses the effect in the same order that CountStackItemDrop counts. The dragon
        /// ingredient medal is checked first, then event tickets and evolution items by their table
        /// type. Any other stacked item takes the effect of the treasure box it converts to.
        /// </summary>
        private int GetStackItemEffect(int item_code, int drop_type, int value)
        {
            // ドラゴンの素材ガチャはドラゴン素材ガチャのエフェクトを表示する.
            if( (STACKED_ITEM_CODE)item_code == STACKED_ITEM_CODE.DRAGON_INGREDIENTS_GACHA_MEDAL )
            {
                return 80000071;
            }
            var item = StackedItemTableHelper.GetStackItem( item_code );
            if( item.itemType == GriffonData.STACKED_ITEM_TYPE.EVENT_TICKETS )
            {
                return 80000241;
            }
            else if( item.itemType == GriffonData.STACKED_ITEM_TYPE.EVOLUTION_ITEM )
            {
                return 80000331;
            }
            // スタック済みアイテム課金.
            return GetTreasuerBoxDropEffect(0,0,(int)ConvStackItemToTreasureBox(item_code));
        }

        /// <summary>
        /// Unlike treasure drops, a stacked item adds value boxes, so an ordinary stacked item with
        /// value 3 adds 3 to GoldBoxCount. The dragon ingredient medal adds its value to JewelCount
        /// without a table lookup.
        /// </summary>
        private void CountStackItemDrop(int item_code, int drop_type, int value)
        {
            // ドラゴンの素材ガチャはジュエルとみなす.
            if( (STACKED_ITEM_CODE)item_code == STACKED_ITEM_CODE.DRAGON_INGREDIENTS_GACHA_MEDAL )
            {
                CountUpJewel( value );
                return;
            }
            var item = StackedItemTableHelper.GetStackItem( item_code );
            if( item.itemType == GriffonData.STACKED_ITEM_TYPE.EVENT_TICKETS )
            {
                CountTickets( value );
            }
            else if( item.itemType == GriffonData.STACKED_ITEM_TYPE.EVOLUTION_ITEM )
            {
                CountEvolutionItem( value );
            }else{
                // スタック済みアイテム課金.
                CountTreasuerBoxDrop(0,0,(int)ConvStackItemToTreasureBox(item_code),value);
            }
        }

        /// <summary>
        /// Only DOOM_MAGIC_BOX maps to DRAGON; every other stacked code maps to GOLD.
        /// </summary>
        private treasureboxtype ConvStackItemToTreasureBox(int item_code)
        {
            // 終末魔法箱はドラゴンレア箱と同様の扱い。
            if( (STACKED_ITEM_CODE)item_code == STACKED_ITEM_CODE.DOOM_MAGIC_BOX )
            {
                return treasureboxtype.DRAGON;
            }
            return treasureboxtype.GOLD;
        }

        private int GetTreasuerBoxDropEffect(int item_code, int drop_type, int value)
        {
            // item_code and drop_type are ignored here. An unknown box type falls back to the same
            // effect as CAPPER.
            switch ((treasureboxtype)value)
            {
                case treasureboxtype.CAPPER:    return 80000031;
                case treasureboxtype.SILVER:    return 80000032;
                case treasureboxtype.GOLD:      return 80000033;
                case treasureboxtype.RAINBOW:   return 80000034;
                case treasureboxtype.DRAGON:    return 80000035;
                default:                        return 80000031;
            }
        }

        private int GetGuildPointDropEffect(int guildpointeffect, int drop_type, int guildpoint)
        {
            UnityEngine.Debug.Log("effect="+guildpointeffect+":type="+drop_type+":guildpoint="+guildpoint);
            // The first argument is an offset from a fixed base; for example, 2 gives 80000322.
            return 80000320 + guildpointeffect;
        }

        private void CountTreasuerBoxDrop(int item_code, int drop_type, int value, int count)
        {
            // An unknown box type changes no counter but still marks the model as updated.
            switch ((treasureboxtype)value)
            {
                case treasureboxtype.CAPPER:    CapperBoxCount  += count;   break;
                case treasureboxtype.SILVER:    SilverBoxCount  += count;   break;
                case treasureboxtype.GOLD:      GoldBoxCount    += count;   break;
                case treasureboxtype.RAINBOW:   RainbowBoxCount += count;   break;
                case treasureboxtype.DRAGON:    DragonBoxCount  += count;   break;
            }
            IsUpdate = true;
        }
        private void CountUpGold(int item_code, int drop_type, int value)
        {
            GoldCount += value;
            IsUpdate = true;
        }
        private void CountUpJewel(int value)
        {
            JewelCount += value;
            IsUpdate = true;
        }
        private void CountTickets(int value)
        {
            TicketsCount += value;
            IsUpdate = true;
        }
        private void CountEvolutionItem(int value)
        {
            EvolutionItemCount += value;
            IsUpdate = true;
        }
        /// <summary>
        /// This overwrites the total rather than adding to it, unlike the other counters.
        /// </summary>
        public void UpdateTotalDropGuildPoint(uint value)
        {
            GuildPointCount = value;
            IsUpdate = true;
        }
        private void CountExp(int item_code, int drop_type, int value)
        {
            ExpCount += value;
            IsUpdate = true;
        }

        /// <summary>
        /// DropItemDic and IsGuildPointDropQuest are kept, so the same instance can count the next
        /// run after Reset.
        /// </summary>
        public void Reset()
        {
            CapperBoxCount = 0;
            SilverBoxCount = 0;
            GoldBoxCount = 0;
            RainbowBoxCount = 0;
            DragonBoxCount = 0;
            GoldCount = 0;
            JewelCount = 0;
            TicketsCount = 0;
            EvolutionItemCount = 0;
            GuildPointCount = 0;
            ExpCount = 0;
            IsUpdate = false;
        }
        
        #region IDisposable
        //破棄
        public void Dispose()
        {
            // Clearing each entry first drops its delegates, several of which are bound to this
            // model's methods. After Dispose no drop type can be looked up, and Reset does not
            // rebuild the dictionary.
            foreach (var value in DropItemDic)
            {
                value.Value.Clear();
            }
            DropItemDic.Clear();

            OnChange = null;
        }
        #endregion
        #region IModel
        //変更通知
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }

        //ローカル保存
        public void Save()
        { }
        #endregion

        #region Method
        /// <summary>
        /// ドロップアイテムモデル情報を更新して通知（情報を取得した時点できてるんで実質問題ない）
        /// </summary>
        public void RequestRefresh()
        {
            // IsUpdate is not cleared here, so later calls keep notifying until Reset runs.
            if (IsUpdate == false)
                return;
            Refresh();
        }
        /// <summary>
        /// 加工したクラスを取得
        /// </summary>
        public static QuestDropItemModel Get()
        {
            // The shared instance is stored in the Database under the key "QuestDropItem".
            return SingletonClass<Database>.GetInstance().GetModel<QuestDropItemModel>("QuestDropItem");
        }
        #endregion

        #region InnerClass
        /// <summary>
        /// リザルトで表示するドロップアイテム情報管理クラス
        /// </summary>
        public class DropItemInfo
        {
            /// <summary>
            /// 増加させて値を格納する
            /// </summary>
            public System.Action<int, int, int> AddCount;
            /// <summary>
            /// エフェクトを取得する
            /// </summary>
            public System.Func<int, int, int, int> GetDropEffect;
            /// <summary>
            /// Both delegates are stored as given; after Clear both are null, so invoking them
            /// throws.
            /// </summary>
            public DropItemInfo(System.Func<int,int,int,int> func_drop_effect,System.Action<int,int,int> action_count)
            {
                GetDropEffect   = func_drop_effect;
                AddCount        = action_count;
            }
            public void Clear()
            {
                GetDropEffect   = null;
                AddCount        = null;
            }
        }
        #endregion
    }
}
