/*
 * Debug response type holding a single UserInfo field and nothing else.
 */
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class DebugDistributePointResponse
    {
		public UserInfo UserInfo;
	}
}
