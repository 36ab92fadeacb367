/*
 * Response type carrying a single UserInfo field and nothing else.
 */
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class BuySlotResponse
    {
		public UserInfo UserInfo;
	}
}
