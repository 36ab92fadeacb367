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
		ATTRIBUTE_MAX
	}
}
