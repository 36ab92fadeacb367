/*
 * Serializes a QuestTableItem into protobuf wire format through a ProtoWriter, as one part of a
 * partial TypeModel subclass. The single Write method emits fields in ascending number order from
 * 1 to 70. Fields 1, 3 and 49 are always written as nested length-delimited messages through other
 * Write overloads of this class; most other fields are skipped when they hold their default of 0,
 * false or null. The three enum fields are mapped to explicit wire numbers by switch statements,
 * and any unlisted enum value throws through ThrowEnumException instead of being written. The
 * stack-item fields go through BclHelpers.WriteNetObject with the AsReference option, so they take
 * part in protobuf-net's object-reference tracking for the stream.
 */
using System;
using Solleren.Griffon.Network;
using GriffonData;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
	private static void Write(QuestTableItem instance, ProtoWriter dest)
	{
		// The exact type comparison rejects derived classes. Only QuestTableItem's own fields are
		// written here, so a subtype would otherwise be serialized without its extra data;
		// ThrowUnexpectedSubtype throws for it instead.
		if (instance.GetType() != typeof(QuestTableItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(QuestTableItem), instance.GetType());
		}
		// Field 1 is written even when questId holds default values. StartSubItem opens a
		// length-delimited scope, the nested Write overload fills it, and EndSubItem closes it
		// with the same token. Every StartSubItem must be matched by its EndSubItem before the
		// next field header, or the nesting of the output is left unbalanced.
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		SubItemToken token = ProtoWriter.StartSubItem(null, dest);
		Write(instance.questId, dest);
		ProtoWriter.EndSubItem(token, dest);
		// Leaving out NONE keeps the output minimal because a reader defaults to 0. That
		// makes the NONE case in the switch below unreachable.
		if (instance.difficulty != DIFFICULTY.NONE)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// Each case writes the member's wire number as a varint, so HARD goes out as 3.
			switch (instance.difficulty)
			{
			case DIFFICULTY.NONE:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case DIFFICULTY.EASY:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case DIFFICULTY.NORMAL:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case DIFFICULTY.HARD:
				ProtoWriter.WriteInt32(3, dest);
				break;
			// The default branch is reached by any value outside the named members, such as an
			// integer cast to DIFFICULTY, and throws rather than emitting a number a reader could
			// not map back.
			default:
				ProtoWriter.ThrowEnumException(dest, instance.difficulty);
				break;
			}
		}
		// Field 3 follows the same always-written sub-message pattern as field 1 and reuses the
		// token variable. This is safe only because the previous scope was already closed.
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		token = ProtoWriter.StartSubItem(null, dest);
		Write(instance.areaId, dest);
		ProtoWriter.EndSubItem(token, dest);
		// Scalar int fields are omitted when zero, since zero is the protobuf default. A negative
		// value is still written, and as an int32 varint it takes ten bytes.
		if (instance.quest_potential != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.quest_potential, dest);
		}
		if (instance.bgm != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.bgm, dest);
		}
		// Strings are omitted only when null. An empty string is not null, so it is written as a
		// zero-length field.
		if (instance.questName != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(instance.questName, dest);
		}
		if (instance.confimText != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(instance.confimText, dest);
		}
		if (instance.clientName != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(instance.clientName, dest);
		}
		if (instance.successCondition != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(instance.successCondition, dest);
		}
		// Unsigned fields are compared with 0u and written with WriteUInt32. For values that fit
		// in an int this gives the same varint bytes as WriteInt32, without sign extension.
		if (instance.targetImageID != 0u)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.targetImageID, dest);
		}
		if (instance.number != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(instance.number, dest);
		}
		if (instance.firstRewardMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardMoney, dest);
		}
		if (instance.rewardMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardMoney, dest);
		}
		if (instance.firstRewardExp != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardExp, dest);
		}
		if (instance.rewardExp != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardExp, dest);
		}
		if (instance.firstRewardCrystal != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardCrystal, dest);
		}
		if (instance.rewardCrystal != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardCrystal, dest);
		}
		if (instance.firstRewardItemID1 != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardItemID1, dest);
		}
		if (instance.firstRewardItemID2 != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardItemID2, dest);
		}
		if (instance.firstRewardItemID3 != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstRewardItemID3, dest);
		}
		if (instance.rewardItemID1 != 0)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardItemID1, dest);
		}
		if (instance.rewardItemID2 != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardItemID2, dest);
		}
		if (instance.rewardItemID3 != 0)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rewardItemID3, dest);
		}
		// Each stack item is a length-delimited field written by WriteNetObject with AsReference.
		// The same instance used in several of these slots can therefore be encoded as a reference
		// rather than in full each time. A null item writes nothing, not even its header.
		if (instance.onceRewardStackItem1 != null)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceRewardStackItem1, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.onceRewardStackItem2 != null)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceRewardStackItem2, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.onceRewardStackItem3 != null)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceRewardStackItem3, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.firstRewardStackItem1 != null)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.firstRewardStackItem1, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.firstRewardStackItem2 != null)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.firstRewardStackItem2, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.firstRewardStackItem3 != null)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.firstRewardStackItem3, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.rewardStackItem1 != null)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.rewardStackItem1, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.rewardStackItem2 != null)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.rewardStackItem2, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.rewardStackItem3 != null)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.rewardStackItem3, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.completeMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeMoney, dest);
		}
		if (instance.completeCrystal != 0)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeCrystal, dest);
		}
		if (instance.completeEquipmentItem1 != 0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItem1, dest);
		}
		if (instance.completeEquipmentItemCount1 != 0)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItemCount1, dest);
		}
		if (instance.completeEquipmentItem2 != 0)
		{
			ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItem2, dest);
		}
		if (instance.completeEquipmentItemCount2 != 0)
		{
			ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItemCount2, dest);
		}
		if (instance.completeEquipmentItem3 != 0)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItem3, dest);
		}
		if (instance.completeEquipmentItemCount3 != 0)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.completeEquipmentItemCount3, dest);
		}
		// The complete-stacked-item fields 41 to 43 use the same reference-tracked encoding as
		// fields 24 to 32.
		if (instance.completeStackedItem1 != null)
		{
			ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.completeStackedItem1, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.completeStackedItem2 != null)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.completeStackedItem2, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.completeStackedItem3 != null)
		{
			ProtoWriter.WriteFieldHeader(43, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.completeStackedItem3, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		// Booleans are written only when true. False is the wire default, so a false flag adds no
		// bytes.
		bool is_single = instance.is_single;
		if (is_single)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(is_single, dest);
		}
		bool is_main = instance.is_main;
		if (is_main)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(is_main, dest);
		}
		bool is_story = instance.is_story;
		if (is_story)
		{
			ProtoWriter.WriteFieldHeader(46, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(is_story, dest);
		}
		bool is_boss = instance.is_boss;
		if (is_boss)
		{
			ProtoWriter.WriteFieldHeader(47, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(is_boss, dest);
		}
		bool is_huntingfield = instance.is_huntingfield;
		if (is_huntingfield)
		{
			ProtoWriter.WriteFieldHeader(48, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(is_huntingfield, dest);
		}
		// Field 49 is again written even when parentQuestId holds default values. The sub-message
		// pattern is the same one used for fields 1 and 3.
		ProtoWriter.WriteFieldHeader(49, WireType.String, dest);
		token = ProtoWriter.StartSubItem(null, dest);
		Write(instance.parentQuestId, dest);
		ProtoWriter.EndSubItem(token, dest);
		if (instance.staminaCost != 0)
		{
			ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.staminaCost, dest);
		}
		if (instance.firstCampaignPoint != 0)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstCampaignPoint, dest);
		}
		if (instance.campaignPoint != 0)
		{
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.campaignPoint, dest);
		}
		if (instance.endeventName != null)
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
			ProtoWriter.WriteString(instance.endeventName, dest);
		}
		bool helpable = instance.helpable;
		if (helpable)
		{
			ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(helpable, dest);
		}
		if (instance.starMonsterCount != 0u)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.starMonsterCount, dest);
		}
		// The array is written unpacked: each element gets its own field-56 header. For example,
		// {4, 9} becomes header 56, 4, header 56, 9. Zero elements are still written, because the
		// zero check applies only to single fields. An empty array produces no output, the same as
		// null.
		if (instance.starMonsterIconID != null)
		{
			uint[] starMonsterIconID = instance.starMonsterIconID;
			int i = 0;
			while (i < starMonsterIconID.Length)
			{
				uint value = starMonsterIconID[i];
				ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(value, dest);
				i++;
			}
		}
		// Null entries are skipped inside the loop, so the written sequence can be shorter than
		// the array. For example, {"a", null, "b"} writes two field-57 entries, and a reader
		// rebuilding the array sees "a" and "b" at indices 0 and 1.
		if (instance.starMonsterHint != null)
		{
			string[] starMonsterHint = instance.starMonsterHint;
			int i = 0;
			while (i < starMonsterHint.Length)
			{
				string text = starMonsterHint[i];
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(57, WireType.String, dest);
					ProtoWriter.WriteString(text, dest);
				}
				i++;
			}
		}
		if (instance.sharedMonsterId != 0)
		{
			ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.sharedMonsterId, dest);
		}
		// storyType is nullable, so a null value leaves the field out. NONE is still written
		// explicitly as 0, which keeps it distinct from null only as long as the reader also maps
		// an absent field to null.
		if (instance.storyType != null)
		{
			ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
			// The wire numbers are not contiguous. Members up to TUTORIAL_MENU3 use 0 to 10, and
			// the members from STORY_HOME on use 10000 to 10005; MAIN, for example, is written as
			// 10005. A reader must use the same mapping.
			switch (instance.storyType.Value)
			{
			case STORY_TYPE.NONE:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case STORY_TYPE.TUTORIAL_GRIFFON:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case STORY_TYPE.TUTORIAL_BATTLE:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case STORY_TYPE.TUTORIAL_MENU1:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case STORY_TYPE.TUTORIAL_MENU2:
				ProtoWriter.WriteInt32(4, dest);
				break;
			case STORY_TYPE.TUTORIAL_BOSS_POP:
				ProtoWriter.WriteInt32(5, dest);
				break;
			case STORY_TYPE.TUTORIAL_BOSS_BATTLE:
				ProtoWriter.WriteInt32(6, dest);
				break;
			case STORY_TYPE.TUTORIAL_BOSS2_POP:
				ProtoWriter.WriteInt32(7, dest);
				break;
			case STORY_TYPE.TUTORIAL_BOSS2_BATTLE:
				ProtoWriter.WriteInt32(8, dest);
				break;
			case STORY_TYPE.TUTORIAL_AREA_OPEN:
				ProtoWriter.WriteInt32(9, dest);
				break;
			case STORY_TYPE.TUTORIAL_MENU3:
				ProtoWriter.WriteInt32(10, dest);
				break;
			case STORY_TYPE.STORY_HOME:
				ProtoWriter.WriteInt32(10000, dest);
				break;
			case STORY_TYPE.STORY_BATTLE:
				ProtoWriter.WriteInt32(10001, dest);
				break;
			case STORY_TYPE.STORY_AREA_OPEN:
				ProtoWriter.WriteInt32(10002, dest);
				break;
			case STORY_TYPE.STORY_JOB_CHANGE:
				ProtoWriter.WriteInt32(10003, dest);
				break;
			case STORY_TYPE.STORY_JOB_SWITCH:
				ProtoWriter.WriteInt32(10004, dest);
				break;
			case STORY_TYPE.MAIN:
				ProtoWriter.WriteInt32(10005, dest);
				break;
			// An undefined STORY_TYPE value throws here after the field-59 header has already been
			// written. dest is left mid-message and should not be reused.
			default:
				ProtoWriter.ThrowEnumException(dest, instance.storyType.Value);
				break;
			}
		}
		// Fields 60 to 65 return to the skip-when-default pattern. Fields 61 to 63 are
		// reference-tracked stack items, like fields 24 to 32.
		if (instance.resourceId != 0)
		{
			ProtoWriter.WriteFieldHeader(60, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.resourceId, dest);
		}
		if (instance.onceCompleteStackedItem1 != null)
		{
			ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceCompleteStackedItem1, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.onceCompleteStackedItem2 != null)
		{
			ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceCompleteStackedItem2, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.onceCompleteStackedItem3 != null)
		{
			ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
			BclHelpers.WriteNetObject(instance.onceCompleteStackedItem3, dest, 75, BclHelpers.NetObjectOptions.AsReference);
		}
		if (instance.storyParam != 0)
		{
			ProtoWriter.WriteFieldHeader(64, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.storyParam, dest);
		}
		if (instance.population != 0)
		{
			ProtoWriter.WriteFieldHeader(65, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.population, dest);
		}
		// battleRank is nullable and has no zero-valued branch, so only a non-null value produces
		// field 66. The listed members are written as 10, 19, 26, 33 and 50 rather than as their
		// positions; for example, EXPERT goes out as varint 33.
		if (instance.battleRank != null)
		{
			ProtoWriter.WriteFieldHeader(66, WireType.Variant, dest);
			switch (instance.battleRank.Value)
			{
			case BATTLE_RANK.BEGINNER:
				ProtoWriter.WriteInt32(10, dest);
				break;
			case BATTLE_RANK.MIDDLE:
				ProtoWriter.WriteInt32(19, dest);
				break;
			case BATTLE_RANK.ADVANCED:
				ProtoWriter.WriteInt32(26, dest);
				break;
			case BATTLE_RANK.EXPERT:
				ProtoWriter.WriteInt32(33, dest);
				break;
			case BATTLE_RANK.SUPER_EXPERT:
				ProtoWriter.WriteInt32(50, dest);
				break;
			// As with the other enum switches, an unlisted BATTLE_RANK value throws after the
			// header has been emitted.
			default:
				ProtoWriter.ThrowEnumException(dest, instance.battleRank.Value);
				break;
			}
		}
		// The flag fields 67 and 68 follow the same true-only rule as fields 44 to 48 and 54.
		bool isTutorial = instance.isTutorial;
		if (isTutorial)
		{
			ProtoWriter.WriteFieldHeader(67, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isTutorial, dest);
		}
		bool isNpcBattleQuest = instance.isNpcBattleQuest;
		if (isNpcBattleQuest)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isNpcBattleQuest, dest);
		}
		if (instance.firstStaminaCost != 0)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.firstStaminaCost, dest);
		}
		// Field 70 is the last one written. Ascending field order is kept throughout the method,
		// and a new field added here should use a number above 70 to preserve that order.
		if (instance.assetBundleCatalogId != 0)
		{
			ProtoWriter.WriteFieldHeader(70, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.assetBundleCatalogId, dest);
		}
	}
}
