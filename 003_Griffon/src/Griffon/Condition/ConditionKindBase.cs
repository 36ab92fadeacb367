/*
 * Base for one active battle condition on a BattleData. Initialize stores the table data, end time
 * and source, then calls the Activate hook, and Dispose calls the Deactivate hook. UpdateCondition
 * flags the condition as ended once the given time is past EndTime. Derived kinds add their own
 * end rules.
 */
using UnityEngine;
using GriffonData;

namespace Griffon.Condition
{
	public class ConditionKindBase
	{
		protected BattleData battleData;

		public ConditionKindBase(BattleData _battleData)
		{
			battleData = _battleData;
		}

		public uint Id { get { return this.Condition.id; } }
	
		/// <summary>
		/// マスターデータを保持します.
		/// </summary>
		/// <value>The condition.</value>
		public ConditionData Condition{ get; private set; }
		public ulong EndTime { get; set; }
		public BattleData FromBattleData {get; private set;}
		public uint ConditionOwnerId {get; private set;}

		public bool IsConditionEnd { get; protected set; }
		public bool IsCheckedUpdate {get; set;}


		public void Initialize(ConditionData _condition, ulong _lifetime, BattleData _fromBattleData)
		{
			Condition = _condition;
			EndTime = _lifetime;
			FromBattleData = _fromBattleData;
			// Set to 0 when the condition has no source battle data.
			ConditionOwnerId = FromBattleData != null ? FromBattleData.ObjectID : 0;
			Activate();
		}
		
		protected virtual void Activate(){}

		public void Dispose()
		{
			Deactivate();
		}

		protected virtual void Deactivate(){}
		
		public virtual void UpdateCondition(ulong nowTime)
		{
			if( EndTime < nowTime)
			{
				IsConditionEnd = true;
			}
		}

		float GetLimitTime()
		{
			ulong now = GameTime.Now.ConvertToServerTime();
			
			if (EndTime < now) return 0f;
			// Remaining time is floored at zero and scaled by 0.001, so an EndTime 2500 past now
			// gives 2.5. GetElapsedTime subtracts this from the table lifetime, so a lifetime of
			// 10 gives 7.5.
			return (float)(EndTime - now) * 0.001f;
		}

		public float GetElapsedTime()
		{
			return this.Condition.lifetime - GetLimitTime();
		}
	}
}
