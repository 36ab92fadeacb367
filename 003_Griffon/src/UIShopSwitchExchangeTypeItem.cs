/*
 * Shows this slot only when the given exchange type equals its configured targetType, and shows
 * its offer button only when the Noah handle reports a valid offer.
 */
using UnityEngine;
using Solleren.Griffon.Network;

/// <summary>
/// エクスチェンジ窓_遷移先スロット
/// </summary>
public class UIShopSwitchExchangeTypeItem : GriffonBehaviour 
{
	[SerializeField]
	private EXCHANGE_TYPE targetType;

	[SerializeField]
	private GameButton offerButton;

	public void SetDisplay(EXCHANGE_TYPE type)
	{
		gameObject.SetActive(type == targetType);

		if(offerButton != null)
		{
			offerButton.gameObject.SetActive(GameMainObject.GetInstance().NoahHandle.IsValidOffer());
		}
	}
}
