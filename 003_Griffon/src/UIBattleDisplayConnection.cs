/*
 * Updates a connection lamp sprite from the network round-trip time every 5 seconds, using a
 * coroutine started by name on each enable.
 */
using UnityEngine;
using System.Collections;
using Griffon.Models;
using Game.Manager;


public class UIBattleDisplayConnection : GriffonBehaviour
{
	[SerializeField]
	private UISprite	lampSprite;
	[SerializeField]
	private string[]	lampSpriteNames;

	/// <summary>
	/// -1 matches no index, so the first pass always sets a sprite.
	/// </summary>
	private int			nowIndex = -1;
	private string		UpdateFuncName = "UpdatePing";

	void OnEnable()
	{
		StartCoroutine (UpdateFuncName);
	}

	void OnDisable()
	{
	}

	IEnumerator UpdatePing()
	{
		var setting = SettingsModel.Get();

		while (true)  
		{
			int ping = int.MaxValue;
			NetworkManager mgr = NetworkManager.GetInstance();
			if (mgr != null)
			{
				ping = (int)(mgr.ServerTime.PingPongTime * 1000);
			}

			int index = 0;

			// Index counts the thresholds the ping reaches: with ranges 100 and 300, 150 ms gives
			// 1; with no manager, ping is int.MaxValue and the index equals the range count, so
			// lampSpriteNames needs one more entry than the ranges.
			foreach( var range in setting.BattlePingMsRanges)
			{
				if(ping < range)
				{
					break;
				}

				index++;
			}

			if (this.nowIndex != index)
			{
				this.lampSprite.spriteName = this.lampSpriteNames[index];
				this.nowIndex = index;
			}

			yield return new WaitForSeconds(5.0f); 
		}
	}


}
