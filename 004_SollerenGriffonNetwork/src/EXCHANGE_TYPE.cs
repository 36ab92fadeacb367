/*
 * Exchange kinds 0 to 8; CLOSED is 0, the default value.
 */
namespace Solleren.Griffon.Network
{
	public enum EXCHANGE_TYPE
	{
		CLOSED,
		GriffonCoinShop,
		DiamondShop,
		EVENT_CURRENT,
		EVENT_PREVIOUS,
		GUILD_BATTLE,
		BEGINNER_SHOP,
		EXCHANGE_REWARD = 7,
		VS = 8,
	}
}
