/*
 * Response type holding a single ChannelInfo field and nothing else.
 */
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class WarpToFriendResponse
    {
		public ChannelInfo ChannelInfo;
	}
}
