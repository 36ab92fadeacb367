/*
 * Shows a coin count in CoinLabel, formatted through a string table entry; Setup and ChangeCoin
 * format it the same way.
 */
using UnityEngine;

public class StandbyRoomCoinDisplay : GriffonBehaviour
{
	[SerializeField]
	private UILabel CoinLabel;

	public void Setup(uint coinCount)
	{
		this.CoinLabel.text = this.ToCountString(coinCount);
	}

	public void ChangeCoin(uint coin)
	{
		this.CoinLabel.text = this.ToCountString(coin);
	}

	private string ToCountString(uint num)
	{
		return string.Format(StringTableHelper.GetStringData(50u, 23u), num);
	}
}
