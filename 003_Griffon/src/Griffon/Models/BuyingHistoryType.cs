/*
 * Buying history categories with explicit values 0 to 2.
 */
using UnityEngine;

namespace Griffon.Models
{
	public enum BuyingHistoryType
	{
		InCp = 0,
		InExchange = 1,
		Normal = 2,
	}
}
