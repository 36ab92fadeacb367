/*
 * Carries the sale price returned when selling from the inventory.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SellInventoryResponse
    {
        public int SalePrice;
    }
}
