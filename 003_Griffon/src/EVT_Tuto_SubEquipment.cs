/*
 * One-time sub-equipment tutorial driven by a step that only moves forward: Top until character
 * info opens and the first drama plays, Recommended until the recommend action, then End. During
 * is set on creation and cleared on deletion, and finishing goes through
 * RequestTutorialFlagUpdate, whose callback deletes the script. A /cancel line in the drama ends
 * it early.
 */
using GriffonData;
using Griffon.Models;
using Solleren.Griffon.Network;

/// <summary>
/// サブ：サブ装備のチュートリアル
/// </summary>
public class EVT_Tuto_SubEquipment : EventScriptTutorial
{
	public static string FileName
	{
		get { return nameof(EVT_Tuto_SubEquipment); }
	}

	/// <summary>
	/// Values are spaced by 100 and compared as ints, so the step can be ordered with &lt;= checks.
	/// </summary>
	private enum TutorialStep
	{
		None = 0,
		Top = 100,
		Recommended = 200,

		End = 300,
	}

	/// <summary>
	/// 現在のチュートリアル進行段階
	/// </summary>
	TutorialStep step = TutorialStep.Top;

	public override void OnCreate()
	{
		base.OnCreate();
		
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.SUBEQUIPMENT).During = true;
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if (word.StartsWith("/cancel") == true)
		{
			EndTutorail();
			return true;
		}

		if (word.StartsWith("/attend") == true)
		{
			// 強調表示はここで行う
			ShowUINavigation(NavigationEventID.Equip_SubEquip);
			return false;
		}

		return false;
	}

	private void EndTutorail()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.SUBEQUIPMENT, () =>
		{
			DeleteThis();
		});
	}

	public override void OnDeleteThis()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.SUBEQUIPMENT).During = false;

		base.OnDeleteThis();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		switch (id)
		{
			case ScriptEventID.Scene_Enter_Title:
				DeleteThis();
				break;

			case ScriptEventID.Equip_Enter_CharacterInfo:
				if ((int)step <= (int)TutorialStep.Top)
				{
					// Step moves to Recommended before the drama starts, so opening character info
					// again does not replay it.
					step = TutorialStep.Recommended;
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SubEquipment, 0, () =>
						{
							ShowUINavigation(NavigationEventID.Equip_Recommend);

							// 強調表示解除
							HideUINavigation(NavigationEventID.Equip_SubEquip);
						}));
				}
				return false;

			case ScriptEventID.Equip_Exit_Top:
				// Leaving equip top finishes the tutorial only once the step has reached End;
				// earlier exits keep it alive.
				if ((int)TutorialStep.End <= (int)step)
				{
					EndTutorail();
				}
				return false;

			case ScriptEventID.Equip_Enter_ItemList:
				break;

			case ScriptEventID.Equip_Exit_ItemList:
				break;

			case ScriptEventID.Equip_ItemSelect:
				break;

			case ScriptEventID.Equip_ItemEquip:
				break;

			case ScriptEventID.Equip_Recommended:
				if (step == TutorialStep.Recommended)
				{
					step = TutorialStep.End;
					// 強調表示解除
					HideUINavigation(NavigationEventID.Equip_Recommend);
					// Releases the character info back button once the recommendation is applied,
					// then plays the drama again with 200 as its second argument.
					FunctionRelease(ButtonEventID.Equip_CharaInfo_Back);

					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SubEquipment, 200));
				}
				break;
		}

		return false;
	}
}
