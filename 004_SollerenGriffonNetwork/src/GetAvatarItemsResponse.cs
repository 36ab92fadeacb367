using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetAvatarItemsResponse
	/// </summary>
	public class GetAvatarItemsResponse
	{
        /// <summary>
        /// アバターアイテムコードのリスト
        /// </summary>
		public List<int> AvatarItemCodes;

        /// <summary>
        /// 髪の初回無料演出中かどうかフラグ
        /// </summary>
		public bool FreeForFirstHairstyle;

        /// <summary>
        /// 髪色の初回無料演出中かどうかフラグ
        /// </summary>
		public bool FreeForFirstHaircolor;

        /// <summary>
        /// 顔の初回無料演出中かどうかフラグ
        /// </summary>
		public bool FreeForFirstFace;
	}
}
