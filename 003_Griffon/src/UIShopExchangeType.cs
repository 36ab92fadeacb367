/*
 * Holds an exchange shop type set in the Unity inspector and exposes it read-only.
 */
using UnityEngine;

public class UIShopExchangeType : GriffonBehaviour
{
	public Solleren.Griffon.Network.EXCHANGE_TYPE ExchangeType { get { return targetType; } }

	[SerializeField]
	private Solleren.Griffon.Network.EXCHANGE_TYPE targetType;
}
