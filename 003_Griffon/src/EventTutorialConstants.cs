/*
 * Fixed values used by the tutorial event scripts. They are tutorial progress steps, item codes
 * for selection, upgrade and evolution steps, skill codes learned per advanced job, and an
 * achievement code.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public static class EventTutorialConstants
{
	/// <summary>
	/// Progress steps rise in tens from 0 to 40.
	/// </summary>
	public static readonly int TutorialProgress_Init = 0;

	public static readonly int TutorialProgress_1 = 10;

	public static readonly int TutorialProgress_2 = 20;

	public static readonly int TutorialProgress_3 = 30;

	public static readonly int TutorialProgress_4 = 40;

	/// <summary>
	/// Item and skill codes are table identifiers used as they stand. Each job has its own select
	/// item and its own learned skill.
	/// </summary>
	public static readonly int WarriorSelectItem = 21020105;
	public static readonly int FighterSelectItem = 23020105;
	public static readonly int MagicianSelectItem = 22020105;

	public static readonly int BuildupMaterialItem = 21000421;
	public static readonly int PrefixMaterialItem = 12102901;
	public static readonly int SynthesisOrbItem = 11102101;

	public static readonly int EvolutionBaseItem = 21010101;
	public static readonly int EvolutionMaterialItem = 41010102;

	public static readonly uint SwordMasterLearningSkill = 1111101;
	public static readonly uint PaladinLearningSkill = 1121101;
	public static readonly uint MonkLearningSkill = 1311101;
	public static readonly uint AssassinLearningSkill = 1321101;
	public static readonly uint WizardLearningSkill = 1221101;
	public static readonly uint WarlockLearningSkill = 1211101;

	public static readonly int AchievementFirstQuest = 11000;
}
