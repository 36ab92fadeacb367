/*
 * One-time crystal synthesis tutorial: creation sets its During flag and plays the opening drama,
 * and the drama's /attend line moves step from 0 to 1 and plays drama argument 20 or 30 depending
 * on whether a base item is already chosen. While step is 1, synthesis screen events move the
 * highlight between the plus control and the OK button, and the result event raises step to 2 and
 * plays a closing drama that ends the tutorial. Ending unlocks an achievement through Google Play
 * Games, then requests the flag update and deletes in its callback.
 */
using Griffon;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;

/// <summary>
/// サブ：クリスタル合成のチュートリアル
/// </summary>
public class EVT_Tuto_SynthesisCrystal : EventScriptTutorial
{
	public static string FileName
	{
		get { return nameof(EVT_Tuto_SynthesisCrystal); }
	}

	/// <summary>
	/// 現在のチュートリアル進行段階
	/// </summary>
	int step = 0;

	/// <summary>
	/// Last crystal count from the set-crystal event, so guidance reacts only when the count
	/// changes.
	/// </summary>
	int crystal = 0;

	/// <summary>
	/// Set on the first nonzero crystal count so drama 40 plays once; later counts only show the OK
	/// highlight.
	/// </summary>
	bool isFristPleaseSynthesis = false;

	public override void OnCreate()
	{
		base.OnCreate();

		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.SYNTHESIS_CRYSTAL).During = true;

		StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 0));
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if (word.StartsWith("/attend") == true)
		{
			step = 1;

			if (ItemInventoryModel.Get().SynthesisCrystalBaseItem == null)
			{
				StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 20));
			}
			else
			{
				StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 30));
			}

			return true;
		}

		if (word.StartsWith("/cancel") == true)
		{
            EndTutorail();
			return true;
		}

		return false;
	}

	private void EndTutorail()
	{
		GooglePlayGamesService.GooglePlayGames.getInstance().UnlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER");
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.SYNTHESIS_CRYSTAL, () =>
		{
			DeleteThis();
		});
	}

	public override void OnDeleteThis()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.SYNTHESIS_CRYSTAL).During = false;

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

			// Re-entering the crystal screen rebuilds guidance from the model: no base item
			// replays 20, a nonzero use count highlights OK, otherwise 30 plays with the plus
			// highlight.
			case ScriptEventID.Synthesis_Enter_Crystal:
				if (step == 1)
				{
					ItemInventoryModel iim = ItemInventoryModel.Get();

					if (iim.SynthesisCrystalBaseItem == null)
					{
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 20));
					}
					else if (iim.SynthesisCrystalUseNumber != 0)
					{
						ShowUINavigation(NavigationEventID.Synthesis_CrystalOK);
						HideUINavigation(NavigationEventID.Synthesis_CrystalPlus);
					}
					else
					{
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 30));
						ShowUINavigation(NavigationEventID.Synthesis_CrystalPlus);
						HideUINavigation(NavigationEventID.Synthesis_CrystalOK);
					}
				}
				break;

			case ScriptEventID.Synthesis_Exit_Crystal:
				break;

			case ScriptEventID.Synthesis_Crystal_SetBaseItem:
				if (step == 1)
				{
					EventSelectItem param = trigger.Param as EventSelectItem;

					if (param.Item != null)
					{
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 30, () =>
						{
							ShowUINavigation(NavigationEventID.Synthesis_CrystalPlus);
						}));
					}
					else
					{
						HideUINavigation(NavigationEventID.Synthesis_CrystalOK);
					}
				}
				break;

			case ScriptEventID.Synthesis_Cyrstal_SetCrystal:
				if (step == 1)
				{
					EventSelectNumber param = trigger.Param as EventSelectNumber;

					// Example: 0 to 2 hides OK and, the first time, plays 40 then shows OK; 2 to 3
					// shows OK directly; 3 to 0 swaps back to the plus highlight; an unchanged
					// count does nothing.
					if (crystal != param.Num)
					{
						if (param.Num != 0)
						{
							HideUINavigation(NavigationEventID.Synthesis_CrystalOK);

							if (isFristPleaseSynthesis == false)
							{
								isFristPleaseSynthesis = true;
								StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 40, () =>
								{
									ShowUINavigation(NavigationEventID.Synthesis_CrystalOK);
								}));
							}
							else
							{
								ShowUINavigation(NavigationEventID.Synthesis_CrystalOK);
							}
						}
						else
						{
							HideUINavigation(NavigationEventID.Synthesis_CrystalOK);
							ShowUINavigation(NavigationEventID.Synthesis_CrystalPlus);
						}
					}

					crystal = param.Num;
				}
				break;

			case ScriptEventID.Synthesis_Crystal_Result:
				if (step == 1)
				{
					// Step becomes 2 so a repeated result event does not replay the closing drama.
					step++;
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisCrystal, 50, () =>
					{
						EndTutorail();
					}));
				}
				break;
		}

		return false;
	}
}
