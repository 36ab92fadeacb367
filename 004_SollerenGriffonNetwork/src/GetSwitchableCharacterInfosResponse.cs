using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSwitchableCharacterInfosResponse
	/// </summary>
	public class GetSwitchableCharacterInfosResponse
	{
        /// <summary>
        /// キャラクター情報のリスト
        /// </summary>
		public List<CharacterInfo> CharacterInfos;
	}
}
