/*
 * A plain holder for a selectable user's id, name and optional leader character id.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	///<summary>
	///汎用的に選択可能なユーザー情報。
	///ヘルパクラス。
	///</summary>
	public class SelectUserInfo
	{
		public int UserID { get; set; }
		public string UserName { get; set; }
		public int? LeaderCharacterId { get; set; }
	}

}
