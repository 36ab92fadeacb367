/*
 * Builds a queue of PvP kill log entries from two server events. A player character's death is
 * logged as a kill or a suicide, and a potion condition is logged as a buff. Each new entry is
 * enqueued before OnChange fires, readers take entries from Log, and Reset empties it. The
 * constructor subscribes and Dispose unsubscribes, each only when the NetworkManager exists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon.mission_protocol;
using Game.Manager;
namespace Griffon.Models
{
	public class PvPKillLogModel : IDisposable , IModel
	{
		public static string ModelName { get { return typeof(PvPKillLogModel).Name ; } }

		public event Action<PvPKillLogModel> OnChange ;

		public Queue<KillLogBaseInfo> Log { get; private set; }

		public bool IsExistLog { get { return this.Log.Count > 0; } }
		
		public PvPKillLogModel()
		{
			this.Log = new Queue<KillLogBaseInfo>();
			if(NetworkManager.GetInstance()!=null)
			{
				DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
				dispatcher.pvp_dead_playercharacter += this.OnRecvDeadCharacter;
				dispatcher.add_potion_condition += this.OnRecvAddPotionCondition;
			}
		}

		public void Dispose()
		{
			if(NetworkManager.GetInstance()!=null)
			{
				DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
				dispatcher.pvp_dead_playercharacter -= this.OnRecvDeadCharacter;
				dispatcher.add_potion_condition -= this.OnRecvAddPotionCondition;
			}
		}

		/// <summary>
		/// Nothing is logged when the dead character's data is not found. A killer ID of 0 makes a
		/// suicide entry; any other ID makes a kill entry. If the killer's data is not found, the
		/// killer's name and team stay at their defaults, null and 0.
		/// </summary>
		public void OnRecvDeadCharacter(respawn_param_struct respawn_param,uint a_killingobjectid)
		{
			BattleData killedData = CharaManager.GetInstance().GetCharacterData(respawn_param.playerobjectid);
			if(killedData==null)
				return;

			if(a_killingobjectid!=0)
			{
				KillLogDeadInfo dead=new KillLogDeadInfo();
				dead.killedName = killedData.Name;
				dead.killedTeamId = killedData.TeamId;
				BattleData killingData = CharaManager.GetInstance().GetCharacterData(a_killingobjectid);
				if(killingData!=null)
				{
					dead.killingName = killingData.Name;
					dead.killingTeamId = killingData.TeamId;
				}
				this.Log.Enqueue(dead);
				this.Refresh();
			}
			else
			{
				KillLogSuicideInfo suicide=new KillLogSuicideInfo();
				suicide.name = killedData.Name;
				suicide.teamId = killedData.TeamId;
				this.Log.Enqueue(suicide);
				this.Refresh();
			}
		}

		private void OnRecvAddPotionCondition(uint potionObjectId,uint objectId,uint conditionId,uint targetStatus,int statusUp,battle_condition_struct[] conditions)
		{
			BattleData battleData = CharaManager.GetInstance().GetCharacterData(objectId);
			KillLogBuffInfo buffInfo = new KillLogBuffInfo();
			// An unknown character still gets a buff entry, with an empty name.
			buffInfo.name = (battleData!=null) ? battleData.Name : string.Empty;

			buffInfo.targetStatus = targetStatus;
			buffInfo.statusUp = statusUp;
			this.Log.Enqueue(buffInfo);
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
			this.Log.Clear();
		}

	}
}
