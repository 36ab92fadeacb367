namespace Solleren.Griffon.Network
{
	public enum EQUIPPED_POSITION
	{
		/// <summary>
		/// Starts at 1. END, at 35, comes after the last real slot and can bound loops over slots.
		/// NONE is pinned at 100, outside that range.
		/// </summary>
		WEAPON_LEFT = 1,
		WEAPON_RIGHT,
		HEAD,
		BODY,
		LEG,
		ACCESSORY_1,
		ACCESSORY_2,
		WEAPON_LEFT_1,
		WEAPON_LEFT_2,
		WEAPON_LEFT_3,
		WEAPON_RIGHT_1,
		WEAPON_RIGHT_2,
		WEAPON_RIGHT_3,
		HEAD_1,
		HEAD_2,
		HEAD_3,
		BODY_1,
		BODY_2,
		BODY_3,
		LEG_1,
		LEG_2,
		LEG_3,
		SUPPORT_1,
		SUPPORT_2,
		SUPPORT_3,
		SUPPORT_4,
		SUPPORT_5,
		SUPPORT_6,
		SUPPORT_7,
		SUPPORT_8,
		SUPPORT_9,
		SUPPORT_10,
		SUPPORT_11,
		SUPPORT_12,
		END,
		NONE = 100,
	}
}
