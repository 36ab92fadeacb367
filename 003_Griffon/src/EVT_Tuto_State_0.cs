/*
 * Tutorial state that locks the versus, user rank, warehouse and synthesis buttons (and guild
 * unless the player has joined one) while guiding character creation and the first quest. OnEvent
 * first defers to the base handler, which covers title return, lock refresh and state changes, and
 * only otherwise switches on the navigation events. IsFirstDrama is captured on the title's
 * go-to-character-make event, so the character-make drama plays only if the character list was
 * empty at that moment.
 */
using GriffonData;
using Griffon.Models;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_0 : EVT_Tuto_State_Base
{
	/// <summary>
	/// Fixed quest and area IDs whose highlights are shown on the quest list and the world map.
	/// </summary>
	QuestIdentifier quest = new QuestIdentifier(1201011);
	QuestAreaIdentifier area = new QuestAreaIdentifier(10011);

	bool IsFirstDrama { get; set; }

	public override void OnCreate()
	{
		base.OnCreate();

		ShowUINavigation(NavigationEventID.Permanent_Quest);
	}


	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定

		FunctionLock(ButtonEventID.Permanent_Vs);
		FunctionLock(ButtonEventID.Permanent_UserRank);
		FunctionLock(ButtonEventID.Permanent_Warehouse);
		FunctionLock(ButtonEventID.Permanent_Synthesis);

		if (IsJoinGuild() == false)
		{
			FunctionLock(ButtonEventID.Permanent_Guild);
		}

		base.UpdateFunctionLock();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		if (base.OnEvent(id, trigger) == true)
		{
			return true;
		}

		switch (id)
		{
			case ScriptEventID.Title_GoToCharacterMake:
				IsFirstDrama = IsFirstCharacter();
				break;

			case ScriptEventID.CharacterMake_Enter:
				if (IsFirstDrama == true)
				{
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.FirstCharacterMake));
				}
				break;

			case ScriptEventID.Quest_Enter_QuestList:
				ShowQuestListUINavigation(quest);
				break;

			case ScriptEventID.Quest_Exit_QuestList:
				HideQuestListUINavigation();
				break;

			case ScriptEventID.Quest_Enter_WorldMap:
				ShowQuestAreaNavigation(area);
				break;

			case ScriptEventID.Quest_Exit_WorldMap:
				HideQuestAreaNavigation();
				break;

			case ScriptEventID.Quest_Enter_QuestInfo:
				ShowUINavigation(NavigationEventID.Quest_InfoOK);
				break;

			case ScriptEventID.Quest_Exit_QuestInfo:
				HideUINavigation(NavigationEventID.Quest_InfoOK);
				break;
		}

		return false;
	}

	bool IsFirstCharacter()
	{
		return UserInfoModel.Get().CharacterList.Count == 0;
	}
}
