/*
 * Keeps stacked-item counts, one StackItemModelInfo per item code, in a dictionary keyed by the
 * code's decimal string. GetInfo creates a missing entry on first lookup, so lookups do not return
 * null and an unseen code starts at count zero. Server lists either overwrite counts through
 * UpdateStackedList or add to them through AddStackedList. The static UpdateFromOutside overloads
 * apply such updates to the shared model and then raise OnChange. GetLineup joins the master
 * stacked-item table with these counts for display.
 */
using UnityEngine;
using GriffonData;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;
using l = System.Linq.Enumerable;

using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Griffon.Models
{
    public class StackItemModel : IDisposable, IModel
    {

        // コンストラクタ
        public StackItemModel()
        {
            // Keys are the item code as a string; code 12 is stored under "12".
            StackItemList = new Dictionary<string, StackItemModelInfo>();
        }

        // // // // // // // // // // // //
        // インターフェイス
        // // // // // // // // // // // //


        // IDispose
        public void ClearStackList()
        {
            // Each entry is disposed, dropping its cached master row, before the dictionary is
            // emptied.
            foreach (KeyValuePair<string, StackItemModelInfo> item in StackItemList)
            {
                item.Value.Dispose();
            }
            StackItemList.Clear();
        }
        public void Dispose()
        {
            OnChange = null;
        }


        // Update Event
        public event Action<StackItemModel> OnChange;
        public void Refresh()
        {
            if (OnChange != null)   // なければNullRefするだろ
            {
                OnChange(this);   // 自分自身を帰してやるよ
            }
        }
        public void Save()
        {
            // do nothing to save localize
        }
        public void Reset()
        {
            ClearStackList();
        }


        // // // // // // // // // // // //
        // 定義
        // // // // // // // // // // // //
        public Dictionary<string, StackItemModelInfo> StackItemList { get; private set; }



        // エントリポイント
        public void Request(Action<StackItemModel> OnComplete)
        {
            // No server call is made; the callback gets the current counts, then OnChange is
            // raised.
            if (OnComplete != null)
            {
                OnComplete(this);
            }
            Refresh();
        }

        // Inner Access

        //スタックアイテム処理。
        public void UpdateStackedList(List<StackedItemInfo> list)
        {
            if (list == null)
            {
                return;
            }

            foreach (var item in list)
            {
                UpdateStackedItem(item);
            }
        }
        public void UpdateStackedItem(StackedItemInfo info)
        {
            if (info == null)
            {
                return;
            }
            // Overwrites the count, creating the entry first if the code is new.
            GetInfo((int)info.Code).UpdateInfo(info);
        }
        public void AddStackedList(List<StackedItemInfo> list)
        {
            if (list == null)
            {
                return;
            }
            foreach (var item in list)
            {
                // Adds to the existing count: 5 held plus an entry of 3 gives 8, and repeated
                // codes in one list add up.
                GetInfo((int)item.Code).AddInfo(item);
            }
        }

        public StackItemModelInfo GetInfo(STACKED_ITEM_CODE code)
        {
            return GetInfo((int)code);
        }
        public StackItemModelInfo GetInfo(int code)
        {
            StackItemModelInfo info = null;
            // Both GetInfo overloads build the same key, so an enum code and its int value reach
            // the same entry.
            string key = code.ToString();
            if (StackItemList.TryGetValue(key, out info) == false)
            {
                info = new StackItemModelInfo();
                info.ID = code;
                StackItemList.Add(key, info);
            }
            return info;
        }

        public IEnumerable<StackItemModelInfo> GetLineup(STACKED_ITEM_TYPE? filter_type, bool display_only_have_item)
        {
            IEnumerable<GriffonData.StackItem> lineup = DatabaseAsset.GetInstance().Database.StackedItemTable.Values.AsEnumerable();

            // A null filter keeps every row of the master table.
            if (filter_type != null)
            {
                lineup = lineup.Where(arg => arg.itemType == filter_type.Value);
            }

            List<StackItemModelInfo> display_list = new List<StackItemModelInfo>();
            // Counts come from the shared model returned by Get, not necessarily from this
            // instance.
            StackItemModel model = Get();

            foreach (var row in lineup)
            {
                // GetInfo creates entries for rows never received, so the dictionary comes to
                // cover every listed row at count zero.
                var info = model.GetInfo(row.id);
                if (display_only_have_item == true && info.Count == 0)
                    continue;

                display_list.Add(info);
            }

            return display_list.AsEnumerable();

        }

        public static StackItemModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<StackItemModel>("StackItem");
        }
        public static void UpdateFromOutside(List<StackedItemInfo> list)
        {
            var model = StackItemModel.Get();
            model.UpdateStackedList(list);
            model.Refresh();
        }
        public static void UpdateFromOutside(Griffon.mission_protocol.update_stack_item_struct[] items)
        {
            var model = StackItemModel.Get();

            List<StackedItemInfo> list = new List<StackedItemInfo>();
            foreach (var item in items)
            {
                // Each mission-protocol entry becomes a StackedItemInfo from its type and num, and
                // then overwrites the count as UpdateStackedList does.
                list.Add(new StackedItemInfo(item.type, item.num));
            }

            model.UpdateStackedList(list);
            model.Refresh();
        }
        public static void UpdateFromOutside(Griffon.mission_protocol.update_stack_item_struct item)
        {
            var model = StackItemModel.Get();

            model.UpdateStackedItem(new StackedItemInfo(item.type, item.num));
            model.Refresh();
        }

        // スタックアイテムの個数入れてみたり。
        public bool HasStone()
        {
            // True if any of the three stone codes has a nonzero count; GetInfo creates missing
            // entries, so info is not null here.
            STACKED_ITEM_CODE[] stone_items = { STACKED_ITEM_CODE.PAID_HF_STONE, STACKED_ITEM_CODE.PAID_GACHA_STONE, STACKED_ITEM_CODE.FREE_HF_STONE }; // ハーフストーン > ガチャストーン > フリーHFストーンの順番で使われるんだって
            foreach(STACKED_ITEM_CODE stone in stone_items)
            {
                StackItemModelInfo info = this.GetInfo(stone);
                if (info != null && info.Count != 0)
                {
                    return true;
                }
            }
            return false;
        }

        public void GetStoneDetail(Action<int, int> OnComplete)
        {
            var WebInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;

            var task = WebInterface.GetStoneDetailAsync()
            .OnComplete(t =>
            {
                // An incomplete task returns before the waiting window closes; an error closes the
                // window without calling OnComplete.
                if (t.IsCompleted == false)
                    return;
                CommunicationWaiting.CloseWnd();
                // Free stones are passed first and paid stones second.
                OnComplete(t.Result.FreeStone, t.Result.PayStone);
            })
            .OnErrorAsOne(obj =>
            {
                CommunicationWaiting.CloseWnd();
            });

            Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

    }


    // 内部ツール
    public class StackItemModelInfo : IDisposable
    {
        private int Id;
        private StackItem master;

        public StackItemModelInfo() { }
        public int ID
        {
            get { return Id; }
            set
            {
                // A changed id drops the cached master row, so Master loads the row for the new
                // id.
                if (Id != value)
                {
                    master = null;
                }
                Id = value;
            }
        }
        public int Count { get; private set; }

        public StackItem Master
        {
            get
            {
                if (master == null)
                {
                    // Loaded on first access; if the lookup gives null, the next access tries
                    // again.
                    master = StackedItemTableHelper.GetStackItem(this.ID);
                }
                return master;
            }
        }

        public void Dispose()
        {
            master = null;
        }
        public void UpdateInfo(StackedItemInfo info)
        {
            Count = info.Count;
        }
        public void AddInfo(StackedItemInfo info)
        {
            // Unlike AddCount, this does not clamp, so a negative count from the server can lower
            // Count below zero.
            Count += info.Count;
        }
        public void AddCount(int count)
        {
            // Clamped at zero: a count of 2 with -5 added becomes 0, not -3.
            Count = Math.Max(0, Count + count);
        }

    }
}
