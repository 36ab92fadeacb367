/// <summary>
/// Base for a multi-part troll mob: it adds hate equal to the damage taken and waits 1 to 1.5
/// seconds on standby. It reads per-part HP from battleData.Parts to report broken parts and which
/// limbs remain usable for throwing or rolling.
/// </summary>
internal class MOB_Troll : AIBase
{
	protected bool m_waitRequest = false;
	/// <summary>
	/// The enum values 0 to 3 are cast to uint and used as keys into battleData.Parts.
	/// </summary>
	enum hands{FrontLeftHand, FrontRightHand, RearLeftHand, RearRightHand};
	public MOB_Troll()
	{
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI( UnityEngine.Random.Range( 1, 1.5f ) );
	}

	protected override void OnDamage( uint attackerUID, uint damage )
	{
		AddHate( attackerUID, (int)damage );
	}

	protected bool CheckHandicap(){

		bool CheckHandicap = false;


		// True as soon as any part has HP at or below zero. An empty Parts collection gives false.
		foreach( var part in battleData.Parts.Values )
		{

			if (part.NowHp <= 0) {
				CheckHandicap = true;
				break;
			}
		}
		return CheckHandicap;

	}

	protected uint GetNumBrokenParts(){
		uint nBrokenParts = 0;

		// Counts every part with HP at or below zero, so an empty Parts collection gives 0.
		foreach( var part in battleData.Parts.Values )
		{

			if (part.NowHp <= 0) {
				nBrokenParts++;
			}
		}
		return nBrokenParts;
	}
	protected bool CheckFrontLeftHands(){
		return battleData.Parts [(uint)hands.FrontLeftHand].NowHp > 0;
	}
	protected bool CheckFrontRightHands(){
		return battleData.Parts [(uint)hands.FrontRightHand].NowHp > 0;
	}
	protected bool CheckRearLeftHand(){
		return battleData.Parts [(uint)hands.RearLeftHand].NowHp > 0;
	}
	protected bool CheckRearRightHand(){
		return battleData.Parts [(uint)hands.RearRightHand].NowHp > 0;
	}

	protected bool CheckIfWeCanThrow(){
		// Needs both front hands plus at least one rear hand. Losing either front hand stops
		// throwing.
		return ((CheckRearLeftHand() || CheckRearRightHand()) && CheckFrontRightHands() && CheckFrontLeftHands());
	}

	protected bool CheckIfWeCanRoll(){
		// Either front hand is enough to roll.
		return (CheckFrontRightHands() || CheckFrontLeftHands());
	}
}
