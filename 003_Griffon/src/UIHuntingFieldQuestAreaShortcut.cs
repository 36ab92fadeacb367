/*
 * On enable, finds the hunting field area currently in session and opens the shortcut only if that
 * area is unlocked; a click moves the quest scene to that area's hunting field quest list.
 */
using GriffonData;


public class UIHuntingFieldQuestAreaShortcut : GriffonBehaviour
{
	[UnityEngine.SerializeField] WindowBase window;

	QuestAreaIdentifier areaId;

	void OnEnable()
	{
		CheckInSession();
	}

	void CheckInSession()
	{
		QuestAreaLocationData location_data = QuestAreaParamManager.FindDuringHuntingFieldQuestArea();

		if(QuestAreaParamManager.IsUnlockArea(location_data, null))
		{
			areaId = location_data.id;

			WindowBase.OpenWnd(window);
		}
		else
		{
			WindowBase.CloseWnd(window);
		}
	}

	void OnClick()
	{
		QuestScene.SetAreaId(areaId);
		QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToHuntingFieldQuestList);
		QuestScene.FadeInOut();
	}
}
