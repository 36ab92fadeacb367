/*
 * Character data for a talk NPC: Initialize fills it from the NPC table row, and Start loads all
 * action motions after the base setup.
 */
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;
using Game.Manager;

class TalkNpcBattleData : BattleData
{
	private TalkNpcTriggerCollisionComponent _TriggerCollision;


	public TalkNpcBattleData()
	{
	}


	public int TalkNpcId { get; set; }
	private TalkNpcTableData TalkNpcData { get; set; }

	/// <summary>
	/// Looked up once and cached; if the component is absent, the lookup repeats on each access.
	/// </summary>
	public TalkNpcTriggerCollisionComponent TriggerCollision
	{
		get
		{
			if (_TriggerCollision == null)
			{
				_TriggerCollision = gameObject.GetComponent<TalkNpcTriggerCollisionComponent>();
			}
			return _TriggerCollision;
		}
	}


	protected override void Start()
	{
		base.Start();
		var actionCtrl = ActionCtrl;
		if (actionCtrl != null)
		{
			actionCtrl.LoadAllActionMotion();
		}
	}


	/// <summary>
	/// TalkNpcId is kept even when no table row exists; in that case every other field is left as
	/// it was.
	/// </summary>
	public void Initialize(int talk_npc_id)
	{
		TalkNpcId = talk_npc_id;
		TalkNpcData = TalkNpcTableHelper.GetTalkNpcData(talk_npc_id);
		if (TalkNpcData == null)
		{
			return;
		}

		Name = string.Empty;
		// Table action ids go both into the private flags and into IdleActionID and MoveActionID.
		privateFlag.idle = (ACTION_ID)TalkNpcData.idleActionID;
		privateFlag.move = (ACTION_ID)TalkNpcData.moveActionID;
		IdleActionID = (uint)TalkNpcData.idleActionID;
		MoveActionID = (uint)TalkNpcData.moveActionID;
		ObjectType = ObjectType.Mob;
		Height = 1.6f;
		UIHeight = 1.6f;
		BodyRadius = 0.5f;
		FxScale = 1f;
		Weight = 4;
	}
}
