/*
 * Holds fixed integer IDs for character dramas, one per topic. They are static readonly fields
 * rather than const, so referencing code reads them at run time instead of holding its own copy,
 * but they cannot serve as case labels in a switch. The nested enum gives named index values.
 */
using UnityEngine;

public static class CharacterDramaConstants
{
	/// <summary>
	/// Each ID is a multiple of 10000 starting at 100000000, rising in declaration order; a new
	/// entry needs a value that no other entry uses.
	/// </summary>
	public static readonly int FirstCharacterMake = 100000000;
	public static readonly int LoginBonus = 100010000;
	public static readonly int GuildMessage = 100020000;
	public static readonly int Invitee = 100040000;
	public static readonly int HomeGuildQuest = 100050000;
	public static readonly int HomeEventQuest = 100060000;
	public static readonly int BattleTutorialEvent = 100070000;
	public static readonly int Daily = 100080000;
	public static readonly int HomeUpdateDescription = 100090000;
	public static readonly int DayOfTheWeekQuest = 100100000;
	public static readonly int HomeGuildBattle = 100110000;
	public static readonly int SynthesisEvolution = 100120000;
	public static readonly int LevelCap = 100130000;
	public static readonly int GuildBoard = 100140000;
	public static readonly int HomeEventMonster = 100150000;
	public static readonly int QuestFailure = 100160000;
	public static readonly int SubQuest = 100170000;
	public static readonly int TemporaryLeave = 100180000;
	public static readonly int RoomMake = 100190000;
	public static readonly int PvpTuto = 100200000;
	public static readonly int JoinGuild = 100210000;
	public static readonly int SynthesisCrystal = 100220000;
	public static readonly int Skill = 100230000;
	public static readonly int SubEquipment = 100240000;
	public static readonly int JobChangeInduction = 100250000;
	public static readonly int AfterJobChangeFirst = 100260000;
	public static readonly int QuestDifficulty = 100270000;
	public static readonly int NpcBattleQuest = 100280000;
	public static readonly int PvpNavigationForBeginner = 100290000;
	public static readonly int TalkNpc = 100300000;
	public static readonly int ShopDiamond = 100310000;
	public static readonly int SP1Quest = 100320000;
	public static readonly int SP2Quest = 100330000;
	/// <summary>
	/// Drama indexes inside LoginBonus, as UILoginBonus and UIRookieBonus play them; the values are
	/// guessed from the names (nothing gives them).
	/// </summary>
	public enum LoginBonusEvent
	{
		/// <summary>
		/// Members carry explicit values, so an int cast yields 0, 10, 20, 100 or 110 whatever
		/// their order; the values are not consecutive, so counting up from 0 does not visit them.
		/// </summary>
		CC0 = 0,
		CC10 = 10,
		CC20 = 20,
		CC100 = 100,
		CC110 = 110,
	}
}
