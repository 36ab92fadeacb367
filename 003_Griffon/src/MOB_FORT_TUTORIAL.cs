/// <summary>
/// A fort AI that also calls SetCantHateTarget(true) after the standard start-up.
/// </summary>
public class MOB_FORT_TUTORIAL : MOB_FORT {
	public override void Start ()
	{
		base.Start ();
		SetCantHateTarget (true);
	}
}
