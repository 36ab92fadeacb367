/*
 * Parameter objects that travel in EventTrigger.Param alongside a ScriptEventID. Handlers cast
 * them back with "as", as the story scripts do with EventBattleQuestResult on Battle_Result. Most
 * are immutable wrappers around one value. The quest ones look up table data from the quest
 * identifier, either once in the constructor or lazily on first use.
 */
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;

namespace Griffon
{
	public class EventTutorialStateParam : IEventTriggerParam
	{
		public EventTutorialStateParam(int id)
		{
			this.ID = id;
		}

		public int ID { get; private set; }
	}

	public class EventQuestListParam : IEventTriggerParam
	{
		/// <summary>
		/// Starts as QuestAreaIdentifier.Default until the sender assigns an area.
		/// </summary>
		public QuestAreaIdentifier AreaID = QuestAreaIdentifier.Default;
	}

	public class EventQuestInfoParam : IEventTriggerParam
	{
		public QuestIdentifier SelectQuestID;
		public bool IsSubQuest;

		public EventQuestInfoParam(QuestIdentifier quest_id)
		{
			QuestTableItem info = QuestTableHelper.GetQuestInfo(quest_id);
			if (info != null)
			{
				// If the quest table has no entry for the ID, IsSubQuest stays false, so the quest
				// is treated as a main quest.
				IsSubQuest = !info.is_main;
			}
			SelectQuestID = quest_id;
		}
	}

	public class EventQuestParam : IEventTriggerParam
	{
		private QuestTableItem questInfo;

		public EventQuestParam(QuestIdentifier quest_id)
		{
			this.SelectQuestID = quest_id;
		}

		public QuestIdentifier SelectQuestID { get; private set; }

		public QuestTableItem QuestInfo
		{
			get
			{
				// The first read looks the quest up and caches it. A null result is not cached, so
				// the lookup repeats on each read.
				if (this.questInfo == null)
				{
					this.questInfo = QuestTableHelper.GetQuestInfo(this.SelectQuestID);
				}
				return this.questInfo;
			}
		}
	}

	public class EventBattleQuestResult : IEventTriggerParam
	{
		public QuestIdentifier QuestID;

		public bool isClear;

		private QuestTableItem questInfo;

		private QuestAreaLocationData areaInfo;

		/// <summary>
		/// Defaults to skill code 0 and not first learning, which the battle story reads as no
		/// passive skill learned.
		/// </summary>
		public EventBattleQuestResult.PassiveSkillInfo Passive = default(EventBattleQuestResult.PassiveSkillInfo);

		public EventBattleQuestResult()
		{
		}

		public QuestTableItem QuestInfo
		{
			get
			{
				if (this.questInfo == null)
				{
					this.questInfo = QuestTableHelper.GetQuestInfo(this.QuestID);
				}
				return this.questInfo;
			}
		}

		public QuestAreaLocationData AreaInfo
		{
			get
			{
				// Depends on QuestInfo: with no quest entry, AreaInfo stays null and is looked up
				// again on the next read.
				if (this.areaInfo == null && this.QuestInfo != null)
				{
					this.areaInfo = QuestAreaLocationTableHelper.GetQuestAreaLocationData(this.QuestInfo.areaId);
				}
				return this.areaInfo;
			}
		}

		public struct PassiveSkillInfo
		{
			/// <summary>
			/// A code of 0 means no skill. Non-zero means a skill was learned; IsFirstLearning says
			/// whether it is new.
			/// </summary>
			public uint SkillCode { get; set; }

			public bool IsFirstLearning { get; set; }
		}
	}

	public class EventEquipItemList : IEventTriggerParam
	{
		public EQUIPPED_POSITION listPosition;
	}

	public class EventSelectItem : IEventTriggerParam
	{
		public PossessionItemInfo Item;

		public EventSelectItem(PossessionItemInfo item)
		{
			this.Item = item;
		}
	}

	public class EventSelectNumber : IEventTriggerParam
	{
		public EventSelectNumber(int num)
		{
			this.Num = num;
		}

		public int Num { get; private set; }
	}

	public class EventPremiumLineupSelect : IEventTriggerParam
	{
		public enum SelectType
		{
			Job,
			Position
		}

		public EventPremiumLineupSelect(EventPremiumLineupSelect.SelectType type)
		{
			this.Type = type;
		}

		public EventPremiumLineupSelect.SelectType Type { get; private set; }
	}

	public class EventChangePremiumLineupSelect : IEventTriggerParam
	{
		public EventChangePremiumLineupSelect(int select_id)
		{
			this.SelectID = select_id;
		}

		public int SelectID { get; private set; }
	}

	public class EventSelectSkillParam : IEventTriggerParam
	{
		public EventSelectSkillParam(uint skill_id)
		{
			this.SkillID = skill_id;
		}

		public uint SkillID { get; private set; }
	}

	public class EventSelectAchievementParam : IEventTriggerParam
	{
		public EventSelectAchievementParam(AchievementModelInfo i)
		{
			this.info = i;
		}

		public AchievementModelInfo info { get; private set; }
	}
}
