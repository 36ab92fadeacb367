/*
 * Response type for sending a friend request, with no fields.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SendFriendRequestResponse
    {
    }
}
