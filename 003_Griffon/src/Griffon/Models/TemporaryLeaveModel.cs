/*
 * Holds state for a player temporarily leaving a room and coming back. BeginTemporaryLeave clears
 * earlier state, sets IsTemporaryLeaving and records the current self object ID. The two
 * initialize handlers keep the arguments needed to rebuild a stage or standby room and set
 * IsReturningRoom. LeaveRoomCompletely asks for confirmation and, on OK, requests removal of the
 * recorded character. Clear, which Dispose also runs, returns everything to defaults.
 */
using System;
using UnityEngine;
using GriffonData;
using Game.Manager;

namespace Griffon.Models
{
	public class TemporaryLeaveModel : System.IDisposable, IModel
	{
		/// <summary>
		/// 再接続中か
		/// </summary>
		public bool IsTemporaryLeaving { get; private set; }
		/// <summary>
		/// 再入室中か
		/// </summary>
		public bool IsReturningRoom { get; private set; }
		/// <summary>
		/// 自身のオブジェクトID.
		/// </summary>
		public uint SelfObjectID { get; private set; }
		/// <summary>
		/// スタンバイルーム復帰用の引数.
		/// </summary>
		public StandbyRoomInitializeArguments StandbyRoomInitArgs { get; private set; }
		/// <summary>
		/// ステージ復帰用の引数.
		/// </summary>
		public StageInitializeArguments StageInitArgs { get; private set; }

		public TemporaryLeaveModel() : base()
		{
		}

		public static TemporaryLeaveModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<TemporaryLeaveModel>("TemporaryLeave");
		}

		#region IModel implementation
		/// <summary>
		/// Starts as an empty delegate, so Refresh needs no null check. No method in this class
		/// calls Refresh.
		/// </summary>
		public event Action<TemporaryLeaveModel> OnChange = delegate { };
		public void Refresh()
		{
			OnChange(this);
		}

		public void Save()
		{

		}

		public void Reset()
		{

		}

		public void Dispose()
		{
			Clear();
		}
		#endregion

		public void Clear()
		{
			IsTemporaryLeaving = false;
			IsReturningRoom = false;
			StageInitArgs = null;
            StandbyRoomInitArgs = null;

            SelfObjectID = 0u;
		}

		public void BeginTemporaryLeave(uint objectID)
		{
			// アプリケーションが再開されたときに何らかの理由で正常にメニューを切り替えることが出来なかった可能性を考慮し、前回の状態をクリアしておく
			Clear();
			// objectIDは復帰後に変わる可能性あり
			IsTemporaryLeaving = true;
		    // The ID is recorded at leave time and is later sent by LeaveRoomCompletely as the
		    // character to remove.
		    SelfObjectID = ManagerBase<CharaManager>.GetInstance().SelfObjectID;
		}

	    /// <summary>
	    /// OnFinish receives true only for OK, even when no sender exists and no request goes out.
	    /// The dialog is closed after the callback.
	    /// </summary>
	    public void LeaveRoomCompletely(Action<bool> OnFinish)
        {
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(57, 0), delegate (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog)
            {
                switch (select_btn)
                {
                    case CommonDialog.ButtonType.OK:
                        {
                            Logger.Debug("Sendrequest_remove_character");
                            mission_protocol.SenderClient sender = ManagerBase<NetworkManager>.GetInstance().GetSender();
                            if (sender != null)
                            {
                                sender.Sendrequest_remove_character(SelfObjectID);
                            }
                        }
                        break;
                    default:
                        break;
                }

                if (OnFinish != null)
                    OnFinish(select_btn == CommonDialog.ButtonType.OK);

                dialog.Close();
            });
        }

		public void OnRecvQuestStageInitialize(StageInitializeArguments args)
		{
			// Both handlers leave IsTemporaryLeaving set, and only Clear resets the flags.
			StageInitArgs = args;
			IsReturningRoom = true;
		}

		public void OnRecvStandbyRoomInitialize(StandbyRoomInitializeArguments args)
		{
			StandbyRoomInitArgs = args;
			IsReturningRoom = true;
		}
	}
}
