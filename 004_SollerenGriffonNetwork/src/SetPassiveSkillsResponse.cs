using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SetPassiveSkillsResponse
    {
        /// <summary>
        /// Returns the character with its passive skills updated.
        /// </summary>
        public CharacterInfo CharacterInfo;
    }
}
