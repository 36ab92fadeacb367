using System;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// The recommended-equipment confirm window that CharacterInfoWindow opens through the
/// WindowManager (Window.WindowIndex.EquipmentRecommendConfirm).
/// </summary>
public class EquipmentRecommendConfirm : WindowBase
{
	/// <summary>Compare target for the character's status while the recommendation is shown.</summary>
	public event Action<CharacterInfo> OnChangeRecommendItems;
}
