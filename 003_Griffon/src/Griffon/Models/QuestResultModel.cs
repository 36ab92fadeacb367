/*
 * Collects the outcome of a finished quest: rank, evaluations, the exp, money and jewel bounties,
 * level-up steps, dropped and reward items, progress stars, and campaign, help-quest and
 * inspiration-skill data, kept as a named model in the Database. The long Setup is the main entry.
 * It derives bonus rates from battle conditions, fills the bounties, and walks the job's level
 * table to build LevelupInfoList, from which BeforeLevel and AfterLevel are set.
 * SetUpCampaignQuest and SetUpHelpQuest fill their sections separately. IsPlayQuestEndEvent reads
 * the campaign section, so in shared-monster areas SetUpCampaignQuest must run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mission_protocol = Griffon.mission_protocol;
using GriffonData;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class QuestResultModel : ResultBaseModel
    {
        #region Public Function

        /// <summary>
        /// Every sub-object is created here so Setup can clear and refill them without null checks;
        /// CampaignPoint.shared stays null until SetUpCampaignQuest assigns it.
        /// </summary>
        public QuestResultModel()
        {
            EvalutionList = new List<Evaluation>();
            Exp = new Bounty(Bounty.BountyType.Exp);
            Money = new Bounty(Bounty.BountyType.Money);
            Jewel = new Bounty(Bounty.BountyType.Jewel);
            LevelupInfoList = new List<Levelup>();

            CampaignPoint = new CampaignPointInfo();
            HelpQuest = new HelpQuestInfo();
           
            InspirationSkill = new InspirationSkillInfo();
        }

        public event Action<QuestResultModel> OnChange;

        public static QuestResultModel Myself
        {
            get { return Database.GetInstance().GetModel<QuestResultModel>("QuestResultModel"); }
        }

        /// <summary>
        /// Returns the first entry with that level, or null when none has it.
        /// </summary>
        public QuestResultModel.Levelup GetLevelData(uint level)
        {
            return LevelupInfoList.FirstOrDefault(x => x.LevelupInfo.level == level);
        }

        /// <summary>
        /// Before Setup has run the list is empty and this returns null.
        /// </summary>
        public QuestResultModel.Levelup GetAfterLevelData()
        {
            return GetLevelData(AfterLevel);
        }

        #endregion


        #region Public Class
        public class Evaluation
        {
            public Evaluation(mission_protocol.quest_evaluation_struct evaluation)
            {
                // Raw protocol numbers are cast straight to the enums, with no range check.
                this.Type = (mission_protocol.evaluationtype)evaluation.type;
                this.Rank = (mission_protocol.ranktype)evaluation.rank;
                this.Value = evaluation.value;
            }
            #region Public Property 
            public mission_protocol.evaluationtype Type { get; private set; }
            public mission_protocol.ranktype Rank { get; private set; }
            public uint Value { get; private set; }

            #endregion
        }
        /// <summary>
        /// One reward kind; its values stay at their defaults until Setup is called, which the
        /// quest Setup does only when the bounty array is long enough to hold that kind.
        /// </summary>
        public class Bounty
        {
            public Bounty(BountyType _type)
            {
                this.Type = _type;
            }
            public enum BountyType
            {
                Exp,
                Money,
                Jewel
            }
            public BountyType Type { get; private set; }

            public mission_protocol.ranktype Rank { get; private set; }
            public uint StandardValue { get; private set; }
            public uint DropValue { get; private set; }
            public uint RankValue { get; private set; }
            public uint TotalValue { get; private set; }
            public uint PenaltyValue { get; private set; }
            /// <summary>
            /// 0 means no bonus; otherwise it is the product of condition rates, for example 1.5
            /// for one exp condition with param 150.
            /// </summary>
            public float BuffRate { get; private set; }

            public void Setup(mission_protocol.ranktype _rank, mission_protocol.bounty_data_struct data, float buffRate)
            {
                this.Rank = _rank;
                this.StandardValue = data.basevalue;
                this.RankValue = data.rank_bonus;
                this.PenaltyValue = data.penalty;
                this.DropValue = data.dropvalue;
                this.TotalValue = data.totalvalue;
                this.BuffRate = buffRate;
            }

        }
        public class Levelup
        {
            /// <summary>
            /// Holds the result of info.Clone() rather than the passed object.
            /// </summary>
            public Levelup(LevelParamInfo info)
            {
                this.LevelupInfo = info.Clone();
            }

            #region Public Property
            public LevelParamInfo LevelupInfo { get; private set; }
            #endregion
        }
        #endregion


        #region ModelHandle

        //クエストIDを渡します
        public GriffonData.QuestIdentifier QuestId { get; private set; }

        //  ランク
        public mission_protocol.ranktype ResultRank { get; private set; }

        // 評価
        public List<Evaluation> EvalutionList { get; private set; }

        // 中断したか？
        public bool IsEscape { get; private set; }

        /// クエスト確定報酬

        // 獲得経験値
        public Bounty Exp { get; private set; }
        // 獲得お金
        public Bounty Money { get; private set; }
        // 獲得宝玉
        public Bounty Jewel { get; private set; }


        /// 成長情報

        //初期化前のレベル
        public uint BeforeLevel { get; private set; }
        //経験値獲得前のトータル経験値
        public uint BeforeTotalExp { get; private set; }

        //レベルアップ情報
        public List<Levelup> LevelupInfoList { get; set; }

        // 獲得後のレベル
        public uint AfterLevel { get; private set; }

        /// <summary>
        /// Keeps the highest level in LevelupInfoList, giving 0 for an empty list; with entries for
        /// levels 2 and 3, AfterLevel becomes 3.
        /// </summary>
        private void UpdateAfterLevel()
        {
            uint maxLevel = 0;
            foreach (Levelup levelup in LevelupInfoList)
            {
                if (levelup.LevelupInfo.level > maxLevel)
                {
                    maxLevel = (uint)levelup.LevelupInfo.level;
                }
            }
            AfterLevel = maxLevel;
        }

        //レベルが上がらなかったらTrue
        public bool IsLevelCap { get; private set; }



        //褒章進捗フラグ
        public bool IsProgressUpdate { get; private set; }
        //更新前のクエスト評価
        public mission_protocol.ranktype OldRank { get; private set; }
        //更新前のクエスト達成状況
        public uint[] OldStars { get; private set; }
        //更新後のクエスト達成状況
        public uint[] NewStars { get; private set; }
        //作成したキャラで初回クエスト達成報酬を獲得済みだったとき
        public bool IsCompletedOtherCharacters { get; private set; }
        //キャンペーンクエスト情報
        public CampaignPointInfo CampaignPoint { get; private set; }

        //救援クエスト情報
        public HelpQuestInfo HelpQuest { get; private set; }

        //啓示スキル情報
        public InspirationSkillInfo InspirationSkill { get; private set; }
        #endregion


        #region Private Function

        /// <summary>
        /// Sets only quest ID and rank; every other result keeps its earlier value.
        /// </summary>
        public void Setup(QuestIdentifier questId, uint resultrank)
        {
            this.QuestId = questId;
            this.ResultRank = (mission_protocol.ranktype)resultrank;
        }

        public void Setup(QuestIdentifier questId, bool isEscape, uint resultrank, mission_protocol.quest_evaluation_struct[] evaluations, mission_protocol.bounty_data_struct[] bounty, mission_protocol.battle_condition_struct[] bonuscondition, uint totalExp, mission_protocol.result_stacked_item_struct[] bounty_stack, mission_protocol.result_stacked_item_struct[] drop_stack, mission_protocol.equip_item_struct[] bounty_equip, mission_protocol.equip_item_struct[] drop_equip, bool isOverflow, mission_protocol.quest_progress_struct progress, mission_protocol.inspiration_skill_struct? inspirationSkill )
        {
            this.QuestId = questId;
            this.IsEscape = isEscape;
            this.ResultRank = (mission_protocol.ranktype)resultrank;

            EvalutionList.Clear();
            foreach (var item in evaluations)
            {
                EvalutionList.Add(new Evaluation(item));
            }
            // Each matching condition multiplies its rate by param/100, so two exp conditions with
            // params 150 and 120 give 1.5 × 1.2 = 1.8; conditions without table data are skipped.
            float expBonus = 1f, moneyBonus = 1f, jewelBonus = 1f;
            if (bonuscondition != null)
            {
                foreach (var condition in bonuscondition)
                {
                    var conditionData = ConditionTableHelper.GetConditionData(condition.master_condtion_id);
                    if (conditionData != null)
                    {
                        foreach (var effect in conditionData.conditions){
                            switch ( effect.type ) {
                                case BATTLE_CONDITION.QUEST_EXP_BONUS: expBonus *= ( float )effect.param / 100f; break;
                                case BATTLE_CONDITION.QUEST_GALD_BONUS: moneyBonus *= ( float )effect.param / 100f; break;
                            }
                        }
                    }
                }
            }
            if (bounty != null)
            {
                // Bounties are taken by position: index 0 is exp, 1 money, 2 jewel, and a shorter
                // array leaves the later bounties with their earlier values. A rate within 0.001
                // of 1 is stored as 0, so 1.0 and 1.0005 both become 0 while 1.8 is kept.
                if (0 < bounty.Length) Exp.Setup((mission_protocol.ranktype)resultrank, bounty[0], Math.Abs(expBonus - 1f) <= 0.001f ? 0f : expBonus);
                if (1 < bounty.Length) Money.Setup((mission_protocol.ranktype)resultrank, bounty[1], Math.Abs(moneyBonus - 1f) <= 0.001f ? 0f : moneyBonus);
                if (2 < bounty.Length) Jewel.Setup((mission_protocol.ranktype)resultrank, bounty[2], Math.Abs(jewelBonus - 1f) <= 0.001f ? 0f : jewelBonus);
            }

            this.BeforeTotalExp = totalExp;
            // The selected character supplies the job for the level table and the fallback level.
            CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
            // 計算すると経験値が合わない場合があるので、こっちで上書き。
            uint bountyExp = 0;
            // Without an exp bounty bountyExp stays 0, and the level walk then covers only the
            // starting total.
            if (bounty != null && 0 < bounty.Length)
            {
                bountyExp = bounty[0].totalvalue;
            }            

            this.LevelupInfoList.Clear();
            // The list is cleared first because SetupLevelupInformation only appends to it.
            this.SetupLevelupInformation( this.LevelupInfoList, info.JobType(), this.BeforeTotalExp, bountyExp );
            this.UpdateAfterLevel();

            // レベルアップ情報を取得出来ない場合は、キャラクター情報から入れておく
            if (this.LevelupInfoList.Count == 0)
            {
                // An empty list means the table walk added no level for this total exp, so before
                // and after level both fall back to the character's current level, with that
                // level's table row as the single entry.
                Logger.Warning("TotalExpOver : " + this.BeforeTotalExp);
                BeforeLevel = (uint)info.Level;
                AfterLevel = BeforeLevel;
                this.LevelupInfoList.Add(new Levelup(LevelParamTableHelper.GetLevelParamInfo(info.JobType(), info.Level)));
            }
            else
            {
                // The first entry added is the level whose exp range holds the starting total,
                // when the table has such a row.
                BeforeLevel = (uint)this.LevelupInfoList[0].LevelupInfo.level;
            }


            // Both item lists are filled and then ordered with RareComparer.
            SetupResultItem(DropItemList, drop_equip, drop_stack);
            SetupResultItem(BountyItemList, bounty_equip, bounty_stack);
            DropItemList.Sort(new RareComparer());
            BountyItemList.Sort(new RareComparer());


            IsItemOverflow = isOverflow;
            IsProgressUpdate = progress.update;
            OldRank = (mission_protocol.ranktype)progress.old_rank;
            OldStars = progress.old_stars;
            NewStars = progress.new_stars;
            IsCompletedOtherCharacters = progress.user_completed;

            // Cleared on each call so a result without an inspiration skill does not keep the
            // previous one; any nonzero isfirstinspiration counts as a first learning.
            InspirationSkill.Clear();
            if ( inspirationSkill.HasValue ) {

                InspirationSkill.objectId = inspirationSkill.Value.objectid;
                InspirationSkill.code = inspirationSkill.Value.inspirationskill.code;
                InspirationSkill.level = inspirationSkill.Value.inspirationskill.level;
                InspirationSkill.isFirstLearning = inspirationSkill.Value.isfirstinspiration != 0;
            }
        }


        /// <summary>
        /// Copies the campaign result and builds the shared-quest data that IsPlayQuestEndEvent
        /// reads; the level data is handed on to SetupLEvelupData.
        /// </summary>
        public void SetUpCampaignQuest(mission_protocol.result_campaign_point campaign)
        {
            this.CampaignPoint.campaignType = (CAMPAIGN_TYPE)campaign.campaign_type;
            this.CampaignPoint.campaignCode = campaign.campaign_code;
            this.CampaignPoint.basePoint = campaign.basepoint;
            this.CampaignPoint.bonusRate = campaign.bonusrate;
            this.CampaignPoint.getPoint = campaign.getpoint;
            this.CampaignPoint.dropTicket = campaign.dropticket;
            this.CampaignPoint.shared = new CampaignPointInfo.SharedData(campaign.share);
            this.SetupLEvelupData(campaign.leveldata);
        }

        /// <summary>
        /// Overwrites only the two help-quest point values.
        /// </summary>
        public void SetUpHelpQuest(mission_protocol.result_help_quest_struct help)
        {
            HelpQuest.havePoint = help.havepoint;
            HelpQuest.addPoint = help.addpoint;
        }


        /// <summary>
        /// Raises this class's OnChange with the model; nothing happens without subscribers.
        /// </summary>
        public override void Refresh()
        {
            if (null != OnChange) OnChange(this);
        }


        /// <summary>
        /// Walks the job's level table in order, adding the level that holds nowTotalExp and then
        /// each consecutive level whose start is reached by nowTotalExp + gettingExp. Example:
        /// levels 1 to 4 start at 0, 100, 250 and 450, with needExp 100, 150 and 200; now 120 plus
        /// getting 200 gives 320, so level 2 is added (100 ≤ 120 &lt; 250), level 3 is added (250 ≤
        /// 320), and level 4 (450 &gt; 320) ends the loop. IsLevelCap stays true only when no row
        /// starts above the new total.
        /// </summary>
        private void SetupLevelupInformation(List<Levelup> infoList, JOB job, uint nowTotalExp, uint gettingExp)
        {
            IsLevelCap = true;
            uint afterTotalExp = nowTotalExp + gettingExp;
            var jobLevelTable = LevelParamTableHelper.GetJobLevelTable(job);
            short prevLevel = 0;
            for (int i = 0; i < jobLevelTable.Count; i++)
            {
                var info = jobLevelTable[i];
                if (info.totalExp > afterTotalExp)
                {
                    IsLevelCap = false;
                    break;
                }
                else if (info.totalExp <= nowTotalExp && nowTotalExp < info.totalExp + info.needExp)
                {
                    infoList.Add(new Levelup(info));
                }
                else if (info.totalExp > nowTotalExp)
                {
                    // A gap in level numbers ends the walk, so only consecutive levels after the
                    // starting one are added.
                    if (prevLevel + 1 != info.level) break;
                    infoList.Add(new Levelup(info));
                }
                prevLevel = info.level;
            }
        }


        /// <summary>
        /// Reads the stored instance through Myself, not this object. Returns false when the
        /// current quest has no end event name or the rank is RANK_TYPE_NONE; in a shared-monster
        /// area it is true only when the shared bounty item count is nonzero, and in any other area
        /// it is true.
        /// </summary>
        public bool IsPlayQuestEndEvent()
        {
            QuestTableItem questTable = QuestTableHelper.GetQuestInfo(UserInfoModel.Get().WebRoomInfo.MasterQuestId);
            if (string.IsNullOrEmpty(questTable.endeventName) || Myself.ResultRank == mission_protocol.ranktype.RANK_TYPE_NONE)
            {
                return false;
            }
            else
            {
                QuestAreaLocationData areaData = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
                if (QuestAreaLocationTableHelper.IsSharedMonsterQuestArea(areaData))
                {
                    if (Myself.CampaignPoint.shared.IsBusterMonster)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }


        #region Old System
        /// <summary>
        /// Turns a table row into the protocol level-up form; newskills is zeroed here, and
        /// buildups lists the seven stats in the order strength, magic attack, vitality, magic
        /// defense, dexterity, agility, intelligence.
        /// </summary>
        public static mission_protocol.levelupstatus_struct LevelTableToSVData(LevelParamInfo info)
        {
            return new mission_protocol.levelupstatus_struct
            {
                level = (uint)info.level,
                max_hp = (uint)info.maxHp,
                newskills = new mission_protocol.lerning_skill_struct() { skillid = 0, slotno = 0 },
                required_exp = (uint)info.needExp,
                skill_point = (uint)info.skillPoint,
                total_exp = (uint)info.totalExp,

                buildups = new uint[7] {
                    (uint)info.strength,
                    (uint)info.magicAttack,
                    (uint)info.vitality,
                    (uint)info.magicDefense,
                    (uint)info.dexterity,
                    (uint)info.agility,
                    (uint)info.intelligence
                }
            };
        }

        #endregion
        #endregion

        // キャンペーンのクエスト情報
        public class CampaignPointInfo
        {
            public CAMPAIGN_TYPE campaignType;   // キャンペーン種類

            public uint campaignCode; // キャンペーンコード

            public int bonusRate;    // ボーナス倍率

            public int basePoint;    // キャンペーンポイント基本
            public int getPoint;     // キャンペーンポイント取得
            public int dropTicket;   // ドロップチケット数

            public SharedData shared;    // 共闘クエスト用

            public List<mission_protocol.campaign_bounty_struct> levelupData = new List<mission_protocol.campaign_bounty_struct>();

            /// <summary>
            /// Sum of base and earned points; basePoint 100 and getPoint 50 give 150.
            /// </summary>
            public int TotalCampaignQuestPoint { get { return this.basePoint + this.getPoint; } }

            public class SharedData
            {
                public SharedData(mission_protocol.result_share_quest_struct share)
                {
                    Damage = share.damage;
                    DamagePoint = share.damagepoint;
                    TotalDamagePoint = share.totaldamagepoint;
                    BountyItemCode = share.destroy_bounty.guildstackeditem_code;
                    BountyItemCount = share.destroy_bounty.guildstackeditem_count;
                }

                public int Damage { get; private set; }
                public int DamagePoint { get; private set; }
                public int TotalDamagePoint { get; private set; }
                public uint BountyItemCode { get; private set; }
                public uint BountyItemCount { get; private set; }

                /// <summary>
                /// Derived from the destroy bounty count: true for a count of 1 or more, false for
                /// 0.
                /// </summary>
                public bool IsBusterMonster { get { return BountyItemCount != 0; } }
            }

        }


        // 救援要請クエストのクエスト情報
        public class HelpQuestInfo
        {
            public uint havePoint; //  救援要請：持ってるポイント
            public uint addPoint;  //  救援要請：増えたポイント
        }

        // 啓示スキルの情報
        public class InspirationSkillInfo
        {
            public uint objectId; // 啓示対象のキャラクタのオブジェクト番号
            public uint code;     // 啓示されたスキルのコード
            public uint level;    // 啓示されたスキルのレベル
            public bool isFirstLearning { get; set; }

            /// <summary>
            /// Resets every field to zero or false, the state Setup leaves when the message carries
            /// no inspiration skill.
            /// </summary>
            public void Clear() {
                this.objectId = 0;
                this.code = 0;
                this.level = 0;
                this.isFirstLearning = false;
            }
        }
    }
}
