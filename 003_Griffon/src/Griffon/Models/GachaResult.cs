/*
 * Collects what one gacha draw produced and orders it for display. DrawLot fills it in sequence:
 * lottery ID, sell info, equipment added to the inventory, present items appended to that list,
 * and then UpdateList. UpdateList builds one Item per server result and links each Item's
 * equipment by ID from that list. GetSortList returns the items by descending Order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class GachaResult : IDisposable
    {
        int lotteryID { get; set; }

        /// <summary>ガチャの結果</summary>
        public class Item : IDisposable
        {
            /// <summary>並び順</summary>
            public int Order { get; set; }

            /// <summary>ガチャの結果で獲得した機材</summary>
            public PossessionItemInfo EquipItem { get; set; }

            /// <summary>ガチャの結果で獲得したスタック物</summary>
            public StackedItemInfo StackItem { get; set; }

            public void Dispose()
            {
                EquipItem = null;
                StackItem = null;
            }
        }

        /// <summary>フリーガチャで引いたか</summary>
        public bool IsFreeLot
        {
            get
            {
                // Only these two fixed lottery IDs count as free draws.
                return 10000000 == lotteryID || 10000100 == lotteryID;
            }
        }

        /// <summary>獲得したアイテム</summary>
        public List<Item> itemList = new List<Item>();

        /// <summary>獲得した機材を記録する</summary>
		public List<PossessionItemInfo> workEquipItemList = new List<PossessionItemInfo>();

		/// <summary>売却価格の合計(通常チケット)</summary>
        public int sellNormalGold { get; private set; }

        /// <summary>売却価格の合計(レアチケット)</summary>
        public int sellRareGold { get; private set; }

        /// <summary>売却時に引数に渡す値</summary>
        public int drewAt { get; private set; }

        public void SetLotteryID(int id)
        {
            lotteryID = id;
        }

        /// <summary>売却情報を設定する</summary>
        public void SetSellInfo(int normal, int rare, int at)
        {
            sellNormalGold = normal;
            sellRareGold = rare;
            drewAt = at;
        }

        /// <summary>ソート済みの配列を返す</summary>
        public Item[] GetSortList()
        {
            // Sorts in descending order; for example, Orders 1, 3 and 2 come out as 3, 2 and 1.
            IEnumerable<Item> result = itemList.OrderByDescending(s => s.Order);
            return result.ToArray();
        }

		/// <summary>配布情報を設定する</summary>
		public void AddPresentItemList(List<ItemInfo>list)
		{
			// A null list adds nothing; each present item is wrapped and appended to the equipment
			// list.
			if(list == null)return;
			foreach(ItemInfo it in list)
			{
				workEquipItemList.Add(new PossessionItemInfo(it));
			}
		}
		
        /// <summary>取得したアイテムを作る</summary>
        public void UpdateList(List<Solleren.Griffon.Network.LotResult> result)
        {
            // Rebuilds the list from scratch, disposing earlier items first.
            ClearItemList();
            foreach (var r in result)
            {
                var temp = new Item();

				temp.Order = r.Order;
                // A result can carry both an Id and a Code, giving an Item with both equipment and
                // a stack. If no equipment matches the Id, EquipItem stays null.
                if (r.Id != null && workEquipItemList != null)
                {
						temp.EquipItem = workEquipItemList.Find((obj) =>
                        {
                            return obj.Info.Id == r.Id;
                        });
                }
                if (r.Code != null)
                {
                    // The stack item is built from the result's code and count.
                    temp.StackItem = new StackedItemInfo((int)r.Code, r.Count);
                }
                
                itemList.Add(temp);
            }
        }

        public void Dispose()
        {
            ClearItemList();
			// Clears the recorded equipment as well as the items that referenced it.
			workEquipItemList.Clear();
        }

        /// <summary>アイテムとともにクリアする</summary>
        public void ClearItemList()
        {
            foreach (var item in itemList)
            {
                item.Dispose();
            }

            itemList.Clear();
        }
    }
}
