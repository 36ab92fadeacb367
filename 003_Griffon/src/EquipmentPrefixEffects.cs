using System.Collections.Generic;
using Griffon.mission_protocol;
using GriffonData;
using UnityEngine;

/// <summary>
/// The prefix effects tab of the capability detail: the sums of the equipped items' prefixes,
/// by the kind of enemy they act on, and a row for each prefix with its sum.
/// </summary>
public class EquipmentPrefixEffects : WindowBase
{
	[SerializeField]
	private EquipmentPrefixEffectAttribute attribute;

	[SerializeField]
	private GameObject itemPrefab;
	[SerializeField]
	private UILineUp itemRoot;

	private List<EquipmentPrefixEffectItem> items = new List<EquipmentPrefixEffectItem>();

	/// <summary>Set only by the close button, as in the other tabs.</summary>
	private bool isCloseRoot;

	public void Setup(Solleren.Griffon.Network.CharacterInfo charaInfo)
	{
		playerinformation pi = PlayerInformationExtensions.Convert(charaInfo);
		PlayerPrefixCache prefixCache = new PlayerPrefixCache(pi.equip_item);
		this.attribute.Setup(ref pi, prefixCache);

		// The rows are made on the first Setup and refilled on the next ones.
		List<PrefixData> prefixes = DatabaseAsset.GetInstance().Database.PrefixTable;
		for (int i = 0; i < prefixes.Count; ++i)
		{
			if (this.items.Count <= i)
			{
				GameObject go = (GameObject)Object.Instantiate(this.itemPrefab);
				Griffon.Utility.LinkObject(this.itemRoot.gameObject, go);
				go.GetComponent<UILineUpItem>().m_listIndex = i;
				this.items.Add(go.GetComponent<EquipmentPrefixEffectItem>());
			}
			PrefixParam prefix = prefixes[i].GetParam();
			float sum = pi.GetAllPrefixValueRounded(prefix.prefixGroup.GetValueOrDefault(), prefix.argument, prefix.listOrder, prefixCache);
			this.items[i].SetPrefix(prefix, sum);
		}
		this.itemRoot.Reposition();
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
