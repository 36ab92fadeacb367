namespace Solleren.Griffon.Network
{
	/// <summary>
	/// ATTRIBUTE_MAX equals the count of real attributes, 7, and can size per-attribute arrays.
	/// </summary>
	public enum ATTRIBUTE
	{
		NORMAL,
		EARTH,
		WATER,
		FIRE,
		WIND,
		LIGHT,
		DARK,
		ATTRIBUTE_MAX,
		/// <summary>
		/// Invalid marks no attribute (an area plate without data), at ATTRIBUTE_MAX's number; SHADOW,
		/// the battle data's name beside the shadow resistance, holds the WIND it was matched with by
		/// elimination.
		/// </summary>
		Invalid = ATTRIBUTE_MAX,
		SHADOW = WIND,
	}
}
