/*
 * One-time evolution synthesis tutorial tracked by an int step: 0 before the intro, 1 waiting for
 * a base item, 2 for material, 3 and 4 in confirm, 5 once evolution runs, 6 after the result, and
 * -1 after /cancel. Finishing the intro sets IsDuringEvolution, clears the base item and
 * temporarily adds the material stacks the tutorial base item needs; ending or deleting removes
 * them, with addItems keeping add and remove paired. Closing the screen before step 5 plays a
 * drama that ends the tutorial only if cancelled.
 */
using Griffon;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;

/// <summary>
/// サブ：進化合成のチュートリアル
/// </summary>
public class EVT_Tuto_SynthesisEvolution : EventScriptTutorial
{
	public static string FileName
	{
		get { return nameof(EVT_Tuto_SynthesisEvolution); }
	}

	/// <summary>
	/// 現在のチュートリアル進行段階
	/// </summary>
	int step = 0;
	/// <summary>
	/// True while the temporary material counts are applied.
	/// </summary>
	bool addItems { get; set; } = false;

	public override void OnCreate()
	{
		base.OnCreate();

		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.EVOLUTION).During = true;
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if (word.StartsWith("/cancel") == true)
		{
			// Cancel only marks the step; the callbacks of the 0 and 700 dramas check for -1 and
			// end the tutorial.
			step = -1;
			return true;
		}

		return false;
	}

	private void EndTutorail()
	{
		// Clears the base and material items chosen during the tutorial so they do not stay
		// selected afterwards.
		if (TutorialProgressionModel.IsDuringEvolution == true)
		{
			var iim = ItemInventoryModel.Get();
			iim.SynthesisEvolutionBaseItem = null;
			iim.SynthesisEvolutionMaterialItem = null;

			TutorialProgressionModel.IsDuringEvolution = false;
		}

		RemoveEvolutionItems();

		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.EVOLUTION, () =>
		{
			DeleteThis();
		});
	}

	public override void OnDeleteThis()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.GetFlag(ONLY_ONCE_TUTORIAL.EVOLUTION).During = false;
		// Also resets IsDuringEvolution and removes temporary items here, covering deletion paths
		// such as returning to the title that skip EndTutorail.
		TutorialProgressionModel.IsDuringEvolution = false;

		RemoveEvolutionItems();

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

			// 強化画面が閉じたら、解放条件チェック
			case ScriptEventID.Synthesis_Evolution_Close:
				// Returning true holds the close event while drama 700 plays; the trigger is
				// resolved in its callback only when step is -1.
				if (5 > step)
				{
					// 課金強化をせず素材を用意してきてくれた際の対策.
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 700, () =>
						{
							if (step == -1)
							{
								EndTutorail();
								trigger.OnResult();
							}
						}));
					return true;
				}
				break;

			case ScriptEventID.Synthesis_Enter_Evolution:
				HideUINavigation(NavigationEventID.Item_DetailListItem);

				// Step 0 or -1 replays the intro; 1 to 4 re-highlight from the model: no base item
				// points back to it, step 1 with a base item advances to 2, otherwise the material
				// is highlighted.
				if (step <= 0)
				{
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 0, () =>
						{
							if (step == -1)
							{
								EndTutorail();
							}
							else
							{
								TutorialProgressionModel.IsDuringEvolution = true;
								ItemInventoryModel.Get().SynthesisEvolutionBaseItem = null;
								step = 1;

								AddEvolutionItems();

								// Notifies the item model's listeners after the material counts
								// change.
								ItemInventoryModel.Get().NotifyItemUpdate();

								// 強調表示はここで行う
								ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionBaseItem);
							}
						}));
				}
				else if (0 < step && step < 5)
				{
					ItemInventoryModel iim = ItemInventoryModel.Get();

					if (iim.SynthesisEvolutionBaseItem == null)
					{
						// 強調表示はここで行う
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionBaseItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 100));
					}
					else if (step == 1)
					{
						step = 2;

						// 強調表示はここで行う
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionMaterialItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 200));
					}
					else
					{
						// 強調表示はここで行う
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionMaterialItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 300));
					}
				}
				break;

			case ScriptEventID.Synthesis_Exit_Evolution:
				break;

			case ScriptEventID.Synthesis_Evolution_SetBaseItem:
				if (0 < step && step < 5)
				{
					HideUINavigation(NavigationEventID.Item_DetailListItem);

					var param = (trigger.Param as EventSelectItem);

					if (param.Item == null)
					{
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionBaseItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 100));
					}
					else if (step <= 1)
					{
						step = 2;
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionMaterialItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 200));
					}
					else
					{
						ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionMaterialItem);
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 300));
					}
				}
				break;

			case ScriptEventID.Synthesis_Evolution_Enter_Confirm:
				if (1 < step && step < 5)
				{
					// Entering confirm from step 2 raises it to 3; the first entry plays 400 and
					// reaches 4 in its callback, later entries show OK with drama 500.
					if (step < 3) step = 3;

					HideUINavigation(NavigationEventID.Item_DetailListItem);

					if (step <= 3)
					{
						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 400, () =>
						{
							step = 4;
                            ShowUINavigation(NavigationEventID.Synthesis_EvolutionOK);
						}));
					}
					else
					{
						ShowUINavigation(NavigationEventID.Synthesis_EvolutionOK);

						StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 500));
					}
				}
				break;

			case ScriptEventID.Synthesis_Evolution_Exit_Confirm:
				if (1 < step && step < 5)
				{
					HideUINavigation(NavigationEventID.Synthesis_EvolutionOK);

					ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.EvolutionMaterialItem);
				}
				break;

			case ScriptEventID.Synthesis_Evolution_Exe:
				// Step 5 stops every earlier handler and the close check, which all require step
				// below 5.
				if (step < 5)
				{
					step = 5;
				}
				break;

			case ScriptEventID.Synthesis_Evolution_Result:
				// Step becomes 6 so the result drama and EndTutorail run only once.
				if (step < 6)
				{
					step = 6;

					HideUINavigation(NavigationEventID.Synthesis_EvolutionOK);

					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SynthesisEvolution, 600, () =>
					{
						EndTutorail();
					}));
				}
				break;
		}

		return false;
	}

	// 進化素材用のアイテムが足りない場合用の対策.
	void AddEvolutionItems()
	{
		if (addItems == true) { return; }
		addItems = true;

		ProvisionalEvolutionItems((info, count) => { info.AddCount(count); });
	}

	// 進化素材用のアイテムを元に戻す.
	void RemoveEvolutionItems()
	{
		if (addItems == false) { return; }
		addItems = false;

		ProvisionalEvolutionItems((info, count) => { info.AddCount(-count); });
	}

	/// <summary>
	/// Walks the three material slots of the tutorial base item's evolution data, skipping zero
	/// IDs, and applies the callback with each slot's count; a slot with count 2 adds 2 on entry
	/// and subtracts 2 on removal.
	/// </summary>
	void ProvisionalEvolutionItems(System.Action<StackItemModelInfo, int> OnAction)
	{
		PossessionItemInfo info = GetTutorialEvolutionBaseItemInfo();

		EquipmentItem.Evolution baseEvolutionItemInfo = info.ItemData.evolution;

		for (int i = 0; i < 3; ++i)
		{
			if (baseEvolutionItemInfo.materialStackItem[i] == 0) continue;

			StackItemModelInfo materialInfo = StackItemModel.Get().GetInfo(baseEvolutionItemInfo.materialStackItem[i]);

			OnAction(materialInfo, baseEvolutionItemInfo.materialStackItemCount[i]);
		}
	}
}
