/*
 * Queues every battle point update the server sends, in arrival order, for a reader to take from
 * Log. The handler is subscribed in the constructor and removed in Dispose, each only when the
 * NetworkManager exists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
	public class PvPPointLogModel : IDisposable , IModel
	{
		public static string ModelName { get { return typeof(PvPPointLogModel).Name ; } }
		
		public event Action<PvPPointLogModel> OnChange ;

		public Queue<update_battlepoint_struct> Log { get; private set; }

		public bool IsExistLog { get { return this.Log.Count > 0; } }

		public PvPPointLogModel()
		{
			this.Log = new Queue<update_battlepoint_struct>();

			if(NetworkManager.GetInstance()!=null)
			{
				DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
				dispatcher.update_battlepoint+=this.OnRecvUpdateBattlePoint;
			}
		}
		
		public void Dispose()
		{
			if(NetworkManager.GetInstance()!=null)
			{
				DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
				dispatcher.update_battlepoint-=this.OnRecvUpdateBattlePoint;
			}
		}

		public void OnRecvUpdateBattlePoint(update_battlepoint_struct[] param)
		{
			foreach(update_battlepoint_struct log in param)
			{
				this.Log.Enqueue(log);
			}
			// Called once per message, even when the array was empty, so listeners may see an
			// unchanged queue.
			this.Refresh();
		}

		public void Refresh()
		{
			if(this.OnChange!=null)
			{
				this.OnChange(this);
			}
		}
		
		public void Save()
		{
			
		}
		
		public void Reset()
		{
			// Clearing does not notify listeners.
			this.Log.Clear();
		}
	}
}
