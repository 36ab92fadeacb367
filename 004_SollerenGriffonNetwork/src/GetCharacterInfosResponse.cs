using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetCharacterInfosResponse
	/// </summary>
	public class GetCharacterInfosResponse
	{
        /// <summary>
        /// キャラクター情報のリスト
        /// </summary>
		public List<CharacterInfo> CharacterInfos;
	}
}
