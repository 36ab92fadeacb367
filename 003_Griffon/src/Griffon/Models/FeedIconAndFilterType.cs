using UnityEngine;

namespace Griffon.Models
{	
	/// <summary>
	/// フィードのアイコンタイプ
	/// </summary>
	public enum FeedIconType
	{
		User = 0,
		Item = 1, 
		Boss = 2,
		Member = 3,
	}
	
	/// <summary>
	/// フィードの絞り込み種別
	/// </summary>
	public enum FeedFilterType
	{
		/// <summary>
		/// Zero means no filtering, so a default FeedFilterType shows all entries.
		/// </summary>
		All = 0,				// 全て
		Management = 1,			// システム
		Pvp = 2,				// ＶＳ
		Guild = 3,				// ギルド
		Item = 4,				// インベントリー
		BulletinBoard = 5,		// 掲示板
		Chat = 6,				// フレンド関連
		Quest = 7,				// クエスト
		/// <summary>
		/// Gacha jumps to 100 and the new-arrival filters to 200 and 201, kept apart from the basic
		/// categories 0 to 7.
		/// </summary>
		Gacha = 100,			// ガチャ
		NewLobby = 200,			// 街新着
		NewGuild = 201,			// ギルド新着
	}
}
