using UnityEngine;

/// <summary>
/// A premium gacha banner: UIPremiumGachaMenu opens the one whose TargetJob is the job chosen in
/// the lineup and closes the others.
/// </summary>
public class UIPremiumGachaBanner : WindowBase
{
	[SerializeField]
	private Solleren.Griffon.Network.JOB targetJob;

	public Solleren.Griffon.Network.JOB TargetJob
	{
		get { return targetJob; }
	}
}
