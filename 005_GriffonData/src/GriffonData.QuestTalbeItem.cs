/*
 * Serializable record for one quest: identity, area, display text, first-time and repeat rewards,
 * stacked bounty items, quest-kind flags, stamina and campaign costs, star monster hints, story
 * and battle-rank data, and asset references. It carries no logic. Tags run from 1 to 70 but are
 * declared out of order. protobuf-net matches fields by tag, so an existing tag must never be
 * renumbered or reused for another field.
 */
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class QuestTableItem
    {
        /// <summary>
        /// Nested bounty entry. Because code is nullable, a null code is left out of the payload
        /// and reads back as null, which stays distinct from a code of 0.
        /// </summary>
        [ProtoContract]
        public class BountyStackItem
        {
            [ProtoMember(1)]
            public int? code;

            [ProtoMember(2)]
            public int count;
        }

        [ProtoMember(1)]
        public QuestIdentifier questId;

        [ProtoMember(2)]
        public DIFFICULTY difficulty;

        [ProtoMember(3)]
        public QuestAreaIdentifier areaId;

        [ProtoMember(4)]
        public int quest_potential;

        [ProtoMember(5)]
        public int bgm;

        [ProtoMember(6)]
        public string questName;

        [ProtoMember(7)]
        public string confimText;

        [ProtoMember(8)]
        public string clientName;

        [ProtoMember(9)]
        public string successCondition;

        [ProtoMember(10)]
        public uint targetImageID;

        [ProtoMember(11)]
        public string number;

        [ProtoMember(65)]
        public int population;

        //  Objective_Item
        [ProtoMember(12)]
        public int firstRewardMoney;
        [ProtoMember(13)]
        public int rewardMoney;
        [ProtoMember(14)]
        public int firstRewardExp;
        [ProtoMember(15)]
        public int rewardExp;
        [ProtoMember(16)]
        public int firstRewardCrystal;
        [ProtoMember(17)]
        public int rewardCrystal;
        [ProtoMember(18)]
        public int firstRewardItemID1;
        [ProtoMember(19)]
        public int firstRewardItemID2;
        [ProtoMember(20)]
        public int firstRewardItemID3;
        [ProtoMember(21)]
        public int rewardItemID1;
        [ProtoMember(22)]
        public int rewardItemID2;
        [ProtoMember(23)]
        public int rewardItemID3;

        /// <summary>
        /// AsReference turns on protobuf-net reference tracking. If two of these fields hold the
        /// same BountyStackItem instance, it is written once and read back as one shared object, so
        /// editing it through one field changes every field that points at it.
        /// </summary>
        [ProtoMember(24, AsReference = true)]
        public BountyStackItem onceRewardStackItem1;
        [ProtoMember(25, AsReference = true)]
        public BountyStackItem onceRewardStackItem2;
        [ProtoMember(26, AsReference = true)]
        public BountyStackItem onceRewardStackItem3;
        [ProtoMember(27, AsReference = true)]
        public BountyStackItem firstRewardStackItem1;
        [ProtoMember(28, AsReference = true)]
        public BountyStackItem firstRewardStackItem2;
        [ProtoMember(29, AsReference = true)]
        public BountyStackItem firstRewardStackItem3;
        [ProtoMember(30, AsReference = true)]
        public BountyStackItem rewardStackItem1;
        [ProtoMember(31, AsReference = true)]
        public BountyStackItem rewardStackItem2;
        [ProtoMember(32, AsReference = true)]
        public BountyStackItem rewardStackItem3;

        //  Bounty;
        [ProtoMember(33)]
        public int completeMoney;

        [ProtoMember(34)]
        public int completeCrystal;

        /// <summary>
        /// The item and count fields are separate ints; nothing here ties an item to its count or
        /// requires both to be set.
        /// </summary>
        [ProtoMember(35)]
        public int completeEquipmentItem1;
        [ProtoMember(36)]
        public int completeEquipmentItemCount1;
        [ProtoMember(37)]
        public int completeEquipmentItem2;
        [ProtoMember(38)]
        public int completeEquipmentItemCount2;
        [ProtoMember(39)]
        public int completeEquipmentItem3;
        [ProtoMember(40)]
        public int completeEquipmentItemCount3;
        [ProtoMember(41, AsReference = true)]
        public BountyStackItem completeStackedItem1;
        [ProtoMember(42, AsReference = true)]
        public BountyStackItem completeStackedItem2;
        [ProtoMember(43, AsReference = true)]
        public BountyStackItem completeStackedItem3;
        /// <summary>
        /// Tags 61 to 63 belong with this group, although tags 44 to 60 lie between them on the
        /// wire.
        /// </summary>
        [ProtoMember(61, AsReference = true)]
        public BountyStackItem onceCompleteStackedItem1;
        [ProtoMember(62, AsReference = true)]
        public BountyStackItem onceCompleteStackedItem2;
        [ProtoMember(63, AsReference = true)]
        public BountyStackItem onceCompleteStackedItem3;

        [ProtoMember(44)]
        public bool is_single;

        [ProtoMember(45)]
        public bool is_main;

        [ProtoMember(46)]
        public bool is_story;

        [ProtoMember(47)]
        public bool is_boss;

        [ProtoMember(48)]
        public bool is_huntingfield;

        [ProtoMember(67)]
        public bool isTutorial;

        [ProtoMember(68)]
        public bool isNpcBattleQuest;

        [ProtoMember(49)]
        public QuestIdentifier parentQuestId;

        [ProtoMember(50)]
        public int staminaCost;

        /// <summary>
        /// Tag 69 is stored beside staminaCost; both are kept, and neither is derived from the
        /// other here.
        /// </summary>
        [ProtoMember(69)] 
        public int firstStaminaCost;

        [ProtoMember(51)]
        public int firstCampaignPoint;

        [ProtoMember(52)]
        public int campaignPoint;

        [ProtoMember(53)]
        public string endeventName;

        [ProtoMember(54)]
        public bool helpable;

        /// <summary>
        /// The count is stored apart from the two arrays below; no check keeps it equal to their
        /// lengths.
        /// </summary>
        [ProtoMember(55)]
        public uint starMonsterCount;

        [ProtoMember(56)]
        public uint[] starMonsterIconID;

        [ProtoMember(57)]
        public string[] starMonsterHint;

        [ProtoMember(58)]
        public int sharedMonsterId;

        /// <summary>
        /// Nullable, so null (field absent) is distinct from the enum's zero value; battleRank
        /// follows the same rule.
        /// </summary>
        [ProtoMember(59)]
        public STORY_TYPE? storyType;

        [ProtoMember(64)]
        public int storyParam;

        /// <summary>
        /// 討伐ランク
        /// </summary>
        [ProtoMember(66)]
        public BATTLE_RANK? battleRank;

        [ProtoMember(70)]
        public int assetBundleCatalogId;

        [ProtoMember(60)]
        public int resourceId;
    }
}
