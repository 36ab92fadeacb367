using System;
using UnityEngine;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// The multi-equip confirm window that CharacterInfoWindow holds: it opens in multi-equipment
/// mode, and closing it leaves that mode, which drops the changes not sent.
/// </summary>
public class EquipmentMultiConfirm : WindowBase
{
	/// <summary>Compare target for the character's status while items are picked.</summary>
	public event Action<CharacterInfo> OnChangeItems;

	/// <summary>Hidden until CharacterInfoWindow opens it.</summary>
	public void SetHide()
	{
		gameObject.SetActive(false);
	}

	public override void Close()
	{
		ItemInventoryModel.Get().IsMultiEquipmentMode = false;
		base.Close();
	}
}
