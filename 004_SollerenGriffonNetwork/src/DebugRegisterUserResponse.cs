/*
 * Debug response type holding a single LoginId string and nothing else.
 */
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class DebugRegisterUserResponse
    {
		public string LoginId;
	}
}
