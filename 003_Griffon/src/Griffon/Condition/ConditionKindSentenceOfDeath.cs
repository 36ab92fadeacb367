/*
 * A condition that also ends as soon as its source battle data is missing or dead, in addition to
 * expiring on time.
 */
namespace Griffon.Condition
{
	public class ConditionKindSentenceOfDeath : ConditionKindBase
	{
		public ConditionKindSentenceOfDeath(BattleData battleData)
			: base(battleData)
		{}

		public override void UpdateCondition(ulong nowTime)
		{
			base.UpdateCondition(nowTime);
			
			if( FromBattleData == null || FromBattleData.IsDead == true )
			{
				IsConditionEnd = true;
			}
		}
	}
}
