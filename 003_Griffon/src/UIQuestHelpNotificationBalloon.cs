/*
 * Checks once a second whether to show a quest help balloon, then opens or closes the sign window
 * based on the HomeQuestHelpNotificationModel result.
 */
using System.Collections;
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon.Models;

public class UIQuestHelpNotificationBalloon : GriffonBehaviour
{
	[SerializeField]
	private WindowBase sign;

	private void OnEnable()
	{
		StartCoroutine(UpdateTime());
	}

	private IEnumerator UpdateTime()
	{
		// An already open sign is hidden at once, so it reopens only after the first check.
		if (sign.IsOpen())
		{
			sign.gameObject.SetActive(false);
		}

		// 開く時の表示速度を考慮して1フレーム待機する
		yield return null;

		OnChangeNotification();
		while (true)
		{
			yield return new WaitForSeconds(1.0f);

			OnChangeNotification();
		}
	}

	private void OnDisable()
	{

	}

	private void OnChangeNotification()
	{
		HomeQuestHelpNotificationModel.Get().Request(
			(HomeQuestHelpNotificationModel obj) =>
			{
				bool logic = obj.IsExistQuestHelp;

				// Help must exist, the selected character must have a
				// RemainingDayOfTheWeekQuestRoomCount above zero, and multiplay must be open.
				if (logic == true)
				{
					UserInfoModel userInfoModel = UserInfoModel.Get();
					Solleren.Griffon.Network.CharacterInfo Chara = userInfoModel.GetSelectedCharacter();

					// マルチの解放条件を満たしている事以外も判定を行う
					logic = Chara != null && 0 < Chara.RemainingDayOfTheWeekQuestRoomCount;
					logic = logic && userInfoModel.IsMultiPlayOpened;
				}

				if (logic == false)
				{
					WindowBase.CloseWnd(sign);
				}
				else
				{
					WindowBase.OpenWnd(sign);
				}
			});
	}

	private void OnClickHelpQuest()
	{
		// Without multiplay unlocked, a dialog is shown instead of a participation request.
		if (!UserInfoModel.Get().IsMultiPlayOpened)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(64, 1000), null);
			return;
		}

		QuestRoomModel.RequestParticipateAsHelp(null);
	}
}
