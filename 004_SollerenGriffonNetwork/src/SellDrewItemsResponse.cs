/*
 * Carries the gold income from a sale and the deleted item ids, stored as nullable ints.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SellDrewItemsResponse
    {
        public int GoldIncome;
        public List<int?> DeletedItemIds;
    }
}
