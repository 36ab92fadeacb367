/*
 * Shows the last seconds of the battle timer. Start subscribes to the game-length BattleTime and
 * hides the object; each change with 10 seconds or less left shows the number, unless the server
 * reports timeover.
 */
using UnityEngine;
using System;
using Griffon.Models;

public class UIBattleCountdown : GriffonBehaviour
{
	[SerializeField]
	private UILabel m_countDownNumber;

	// Use this for initialization
	void Start () {
		BattleTime time = BattleTime.LengthOfGame;

		time.OnChange += CallBackBattleTimeModel;
		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		BattleTime time = BattleTime.LengthOfGame;
		
		time.OnChange -= CallBackBattleTimeModel;
	}

	private void CallBackBattleTimeModel(BattleTime timeModel)
	{
		TimeSpan NowTime = timeModel.NowRemainingTime;
		int second = NowTime.Seconds;

		if(NowTime.Hours != 0 || NowTime.Minutes != 0 || second > 10)
		{
			return;
		}

		// Zero is shown as 1, so 0:00:00 displays 1 while 0:00:07 displays 7.
		if(second < 1)
		{
			second = 1;
		}

		if(!timeModel.IsSvTimeover)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}

		m_countDownNumber.text = second.ToString();
	
	}

}
