/// <summary>
/// Keeps the parent's dive and counter logic, but gathers hate around a guard object and gives a
/// flat 1 hate per two-argument damage call.
/// </summary>
public class MOB_201030002 : MOB_201030000
{
	public MOB_201030002()
	{
	}

	protected override void StartImpl()
	{
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForGuardObject(1f, 4);
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, 1);
	}
}
