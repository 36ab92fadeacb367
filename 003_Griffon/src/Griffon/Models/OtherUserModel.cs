/*
 * Caches one OtherUserModelInfo per user id in a SortedList and hands each fetch to that entry.
 * Request creates and stores an entry the first time an id is seen, then forwards the id and
 * callback to it, so repeated requests for one user reuse the same object. Dispose and Reset both
 * dispose every entry and then empty the list.
 */
using System;
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// ユーザーメニューのデータ
	/// </summary>
	public class OtherUserModel : System.IDisposable, IModel
	{
		public OtherUserModel()
		{
			UserInfoList = new SortedList<int, OtherUserModelInfo> ();
		}


		/// <summary>
		/// ユーザーステータス取得リスト
		/// </summary>
		public SortedList<int, OtherUserModelInfo> UserInfoList { get; private set; }

		/// <summary>
		/// 破棄時に呼ばれる処理
		/// </summary>
		public void Dispose ()
		{
			foreach (var it in UserInfoList) {
				it.Value.Dispose ();
			}
			UserInfoList.Clear ();
		}

		/// <summary>
		/// モデルの内容を変更した時に呼ぶ関数
		/// </summary>
		public void Refresh ()
		{
		}

		/// <summary>
		/// モデルの内容をセーブデータとして保存する時に呼ぶ関数
		/// </summary>
		public void Save ()
		{
		}

		/// <summary>
		/// モデルの内容をクリアする時に呼ぶ関数
		/// </summary>
		public void Reset ()
		{
			foreach (var it in UserInfoList) {
				it.Value.Dispose ();
			}
			UserInfoList.Clear ();
		}

		/// <summary>
		/// モデルの内容を更新する時に呼ぶ関数
		/// </summary>
		public void Request (int user_id, Action<OtherUserModelInfo> OnComplete)
		{
			OtherUserModelInfo getInfo = null;
			// A new entry is stored before its request starts, so it stays in the list whatever
			// the fetch does.
			if (UserInfoList.TryGetValue (user_id, out getInfo) == false) {
				getInfo = new OtherUserModelInfo ();
				UserInfoList.Add (user_id, getInfo);
			}
			getInfo.Request (user_id, OnComplete);
		}

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		public static
		OtherUserModel Get()
		{
			return Database.GetInstance().GetModel<OtherUserModel>("OtherUserModel");
		}
	}
}
