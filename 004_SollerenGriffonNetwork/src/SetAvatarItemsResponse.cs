using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SetAvatarItemsResponse
    {
        /// <summary>
        /// Returns the updated user and character after the avatar items change.
        /// </summary>
        public UserInfo UserInfo;
        public CharacterInfo CharacterInfo;
    }
}
