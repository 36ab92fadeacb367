/*
 * A condition that listens to the owner's damage callback from Activate until Deactivate and ends
 * on the first hit that deals more than zero damage.
 */
namespace Griffon.Condition
{
	public class ConditionKindSleep : ConditionKindBase
	{
		public ConditionKindSleep(BattleData battleData)
			: base(battleData)
		{}

		protected override void Activate()
		{
			base.Activate ();
			battleData.DamageCtrl.DamageCB += OnDamage;
		}

		protected override void Deactivate()
		{
			base.Deactivate ();
			battleData.DamageCtrl.DamageCB -= OnDamage;
		}

		void OnDamage(uint attackerUID, uint totalDamage, GriffonData.SKILL_ACTION_DATA skillActionData)
		{
			if( totalDamage > 0)
			{
				IsConditionEnd = true;
			}
		}
	}
}
