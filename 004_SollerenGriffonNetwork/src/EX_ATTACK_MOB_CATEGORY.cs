/*
 * Monster categories in two ranges: the named ones from UNUSED at 0 to XMAS_2014 at 6, then
 * CATEGORY_1 to CATEGORY_20 at 101 to 120.
 */
namespace Solleren.Griffon.Network
{
	public enum EX_ATTACK_MOB_CATEGORY
	{
		UNUSED,
		RARE,
		FIRE_DRAGON,
		EARTH_TROLL,
		ANNIV_1_ST,
		WATER_KRAKEN,
		XMAS_2014,
		CATEGORY_1 = 101,
		CATEGORY_2,
		CATEGORY_3,
		CATEGORY_4,
		CATEGORY_5,
		CATEGORY_6,
		CATEGORY_7,
		CATEGORY_8,
		CATEGORY_9,
		CATEGORY_10,
		CATEGORY_11,
		CATEGORY_12,
		CATEGORY_13,
		CATEGORY_14,
		CATEGORY_15,
		CATEGORY_16,
		CATEGORY_17,
		CATEGORY_18,
		CATEGORY_19,
		CATEGORY_20
	}
}
