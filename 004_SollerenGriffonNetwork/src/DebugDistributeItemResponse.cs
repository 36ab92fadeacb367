/*
 * Debug response type carrying a list of ItemInfo entries and nothing else.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class DebugDistributeItemResponse
    {
		public List<ItemInfo> ItemInfos;
	}
}
