/*
 * Shows or hides the day-of-the-week quest shortcut each time the component is enabled, based on
 * the selected character's progress. When shown, it switches between a done marker and a remaining
 * marker, and the click handlers hand off to QuestManager.
 */
using Griffon.Models;

public class UIDayOfTheWeekQuestAreaShortcut : GriffonBehaviour
{
	[UnityEngine.SerializeField] private WindowBase dayOfTheWeekWnd;
	[UnityEngine.SerializeField] private UnityEngine.GameObject dayOfWeekQuestStatusDone;
	[UnityEngine.SerializeField] private UnityEngine.GameObject dayOfWeekQuestStatusRemaining;
	
	void OnEnable()
    {
        UpdateDailyQuestAreaInfo();
    }
    
	private void UpdateDailyQuestAreaInfo()
	{
		// 曜日クエスト機能解放判定
		bool isUnlock = (EventTutorialConstants.TutorialProgress_4 <= UserInfoModel.Get().GetSelectedCharacter().StateId) ;
		if(isUnlock)
		{
			WindowBase.OpenWnd(dayOfTheWeekWnd);

			UpdateDailyQuestStatus();
		}
		else
		{
			WindowBase.CloseWnd(dayOfTheWeekWnd);	
		}
	}
	private void UpdateDailyQuestStatus()
	{
		Solleren.Griffon.Network.CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
		// A remaining room count of zero or less counts as done, so exactly one of the two markers
		// is active.
		bool isDone = ( 0 >= charaInfo.RemainingDayOfTheWeekQuestRoomCount);
		dayOfWeekQuestStatusDone.SetActive(isDone);
		dayOfWeekQuestStatusRemaining.SetActive(!isDone);
	
	}
	
	private void OnClickDayOfWeekQuest()
	{
		QuestManager.OpenDayOfWeekQuestList();
	}

	private void OnClickDayOfWeekQuestDetail()
	{
		QuestManager.OpenDayOfWeekQuestDetail();
	}
}
