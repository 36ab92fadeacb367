/*
 * Keeps one InitialFlag per one-time tutorial, registered in Setup from a fixed list of
 * ONLY_ONCE_TUTORIAL values. Static flags mark whether evolution, buildup, lot or story sequences
 * are playing. GetFlag returns a tutorial's flag and logs and registers an unknown id on the spot.
 * RequestTutorialFlagUpdate reports a tutorial to the server and, on completion, clears that
 * flag's IsInitial, closes the waiting window and runs the callback. Reset empties the list and
 * runs Setup again, so every flag returns to a freshly constructed state.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// チュートリアルの進行状態モデル
	/// </summary>
	public class TutorialProgressionModel : System.IDisposable, IModel
	{
		public TutorialProgressionModel()
		{
			TutorialList = new SortedList<ONLY_ONCE_TUTORIAL, InitialFlag> ();

			// Setup needs the list to exist first.
			Setup ();
		}

		public event Action<TutorialProgressionModel>		OnChange;

		public int ProgressState { get; private set; }
		public SortedList<ONLY_ONCE_TUTORIAL, InitialFlag>		TutorialList { get; private set; }

		/// <summary>
		/// 進化の演出中かどうか
		/// </summary>
		public static bool		IsDuringEvolution { get; set; }

		/// <summary>
		/// ビルドアップの演出中かどうか
		/// </summary>
		public static bool		IsDuringBuildup { get; set; }

		/// <summary>
		/// ガチャの演出中かどうか
		/// </summary>
		public static bool		IsDuringLot { get; set; }

		/// <summary>
		/// ストーリーチュートリアルの演出中かどうか
		/// </summary>
		public static bool		IsDuringStory { get; set; }

		/// <summary>
		/// 演出中かどうかのフラグをリセットする
		/// </summary>
		public static void ResetDuringFlags()
		{
			// These flags are static and shared, and Reset does not touch them, so only this
			// method clears them together.
			IsDuringEvolution = false;
			IsDuringBuildup = false;
			IsDuringLot = false;
			IsDuringStory = false;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Setup()
		{
			// 一回きり実行チュートリアルの登録
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.CHRACTERLIST);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.CHRACTERTRAIN);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.CHARACTER_MORPH);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.EQUIP_SELL);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.EQUIP_SET);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.EQUIP_BREAKING);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.EQUIP_BUILDUP);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.CHARACTER_EVO);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.EQUIP_COLLECTION);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.BTNS_OPEN);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.NAVI_OPEN);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.NAVI_MAP);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.NAVI_RST);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.NAVI_QUEST);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.COLISEUM);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.BOSS_BATTLE);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.QUEST_CHAT);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.QUEST_CHAT_PICUP);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.QUEST_CHAT_STAMP);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.COLISEUM_CHAT);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.COLISEUM_CHAT_PICUP);
			this.AddTutorialList (ONLY_ONCE_TUTORIAL.COLISEUM_CHAT_STAMP);
		}
		private void AddTutorialList( ONLY_ONCE_TUTORIAL id )
		{
			// SortedList.Add throws on a key that is already present, so each id can be registered
			// only once.
			TutorialList.Add (id, new InitialFlag (id));
		}

		/// <summary>
		/// 破棄時に呼ばれる処理
		/// </summary>
		public void Dispose ()
		{
			OnChange = null;
		}

		/// <summary>
		/// モデルの内容を変更した時に呼ぶ関数
		/// </summary>
		public void Refresh ()
		{
			if (OnChange != null)
			{
				this.OnChange (this);
			}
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
			TutorialList.Clear ();
			// The list must be cleared before Setup, because re-adding existing keys would throw.
			Setup ();
		}

		/// <summary>
		/// モデルの内容を更新する時に呼ぶ関数
		/// </summary>
		public void Request ()
		{
			Refresh ();
		}

		public InitialFlag GetFlag(ONLY_ONCE_TUTORIAL id)
		{
			InitialFlag flag = null;
			// An unregistered id is logged, added with a new flag and that flag is returned, so
			// the caller never gets null.
			if (TutorialList.TryGetValue (id, out flag) == false) {
				Logger.Error ("tutorial flag : id is not registered. :" + id.ToString ());
				this.AddTutorialList (id);
				return TutorialList [id];
			}
			return flag;
		}

		public void RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL once_id, Action OnComplete)
		{
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = api.UpdateTutorialStateAsync ((int)once_id)
				.OnComplete(t => 
					{
						// When the task did not complete, the flag stays unchanged and the
						// callback is not run.
						if (!t.IsCompleted) { 
							return; 
						}
						// The setter writes only the server flag, so IsInitial still reads true
						// while During is set.
						GetFlag (once_id).IsInitial = false;
						CommunicationWaiting.CloseWnd ();
						if (OnComplete != null) {
							OnComplete ();
						}
					});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance ().Web.StartTask (task);
			CommunicationWaiting.OpenWnd ();

		}

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		public static
		TutorialProgressionModel Get()
		{
			return Database.GetInstance().GetModel<TutorialProgressionModel>("TutorialProgression");
		}

		/// <summary>
		/// IsInitial is true when either the server flag or During is true, and assigning it
		/// changes only the server flag.
		/// </summary>
		public class InitialFlag
		{
			public InitialFlag(ONLY_ONCE_TUTORIAL id)
			{
				this.ID = id;
			}

			/// <summary>
			/// 対象のチュートリアルID
			/// </summary>
			public ONLY_ONCE_TUTORIAL ID { get; private set; }
			/// <summary>
			/// 初回であるかどうか（サーバーより）
			/// </summary>
			public bool IsSvInitial { get; private set; }
			/// <summary>
			/// 初回であるかどうか（演出中？）
			/// </summary>
			public bool During { get; set; }
			/// <summary>
			/// 初回であるかどうか（演出中？）
			/// </summary>
			public bool IsInitial { get { return IsSvInitial || During; } set { IsSvInitial = value; } }
		}
	}
}
