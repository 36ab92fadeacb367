/*
 * Holds the invitation code, its success count and a registered flag from the server, and tells
 * OnChange listeners when they change. Request throttles itself: while the stored time is still in
 * the future it only re-raises OnChange with the cached values. Otherwise it pushes that time
 * forward by ModelConstants.UT_InvitationStatus, starts the web task and opens the waiting window.
 * The task's callback closes the window, copies the result fields and calls Refresh. Reset clears
 * the throttle so the next Request goes to the server.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// 紹介コードのモデル
	/// </summary>
	public class InvitationCodeModel : System.IDisposable, IModel
	{
		public InvitationCodeModel()
		{
		}

		public event Action<InvitationCodeModel> OnChange;

		/// <summary>
		/// 紹介コード
		/// </summary>
		public	string							InvitationCode { get; private set; }
		/// <summary>
		/// 成功した回数
		/// </summary>
		public	int								InvitationSuccessCount { get; private set; }
		/// <summary>
		/// 自分の紹介コードを登録しているかどうか
		/// </summary>
		public	bool							RegisteredInvitationCode { get; private set; }

		/// <summary>
		/// リクエストを行った際の時間
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// 破棄時に呼ばれる処理
		/// </summary>
		public void Dispose ()
		{
			this.OnChange = null;
		}

		/// <summary>
		/// モデルの内容を変更した時に呼ぶ関数
		/// </summary>
		public void Refresh ()
		{
			if ( this.OnChange != null)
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
			// MinValue is always in the past, so the next Request skips the throttle.
			this.timeCanBeRequested = DateTime.MinValue;
		}

		/// <summary>
		/// 紹介コードの情報を取得する
		/// </summary>
		public void Request ()
		{
			// The field holds the earliest moment a new request may go out; until then the last
			// fetched values are re-announced.
			if (this.timeCanBeRequested > DateTime.Now)
			{
				Refresh ();
				return;
			}

			this.timeCanBeRequested = DateTime.Now;
			this.timeCanBeRequested = this.timeCanBeRequested.Add (ModelConstants.UT_InvitationStatus);

			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;

			var task =
				api
				.GetInvitationStatusAsync()
				.OnComplete(t =>
				{
					// When the task did not complete, the fields keep their old values and Refresh
					// is not called.
					if (!t.IsCompleted)
					{
						return;
					}
					CommunicationWaiting.CloseWnd ();

					this.InvitationCode = t.Result.InvitationCode;
					this.InvitationSuccessCount = t.Result.InvitationSuccessCount;
					this.RegisteredInvitationCode = t.Result.RegisteredInvitationCode;
					Refresh ();
				});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);

			// The completion callback above closes this window.
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		public static
		InvitationCodeModel Get()
		{
			return Database.GetInstance().GetModel<InvitationCodeModel>("InvitationCode");
		}
	}
}
