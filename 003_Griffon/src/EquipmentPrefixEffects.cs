using Griffon.mission_protocol;
using UnityEngine;

/// <summary>
/// The prefix effects tab of the capability detail: the sums of the equipped items' prefixes,
/// by the kind of enemy they act on.
/// </summary>
public class EquipmentPrefixEffects : WindowBase
{
	[SerializeField]
	private EquipmentPrefixEffectAttribute attribute;

	/// <summary>Set only by the close button, as in the other tabs.</summary>
	private bool isCloseRoot;

	public void Setup(Solleren.Griffon.Network.CharacterInfo charaInfo)
	{
		playerinformation pi = PlayerInformationExtensions.Convert(charaInfo);
		this.attribute.Setup(ref pi, new PlayerPrefixCache(pi.equip_item));
	}

	public override void Open()
	{
		this.isCloseRoot = false;
		base.Open();
	}

	protected override void Closed()
	{
		base.Closed();
		if (this.isCloseRoot)
		{
			WindowManager.Close(Window.WindowIndex.EquipmentCapabilityDetailRoot);
		}
	}

	private void OnClickClose()
	{
		this.isCloseRoot = true;
		this.Close();
	}
}
