/*
 * Builds the PvP match result: per-team round scores, the winning team, guild experience split
 * into base, rate and bonus parts, the item lists and the guild battle results. Setup fills
 * everything. It zeroes both TeamMatchScore objects, feeds each round through AddRoundScore, then
 * copies the self team's totals into the Self properties. Round scores come from summing member
 * points per team, and the rate part comes from GetHandicapScore. Listeners learn of a change only
 * when Refresh is called.
 */
using System;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
    /// <summary>
    /// PVPマッチ終了のリザルト情報.
    /// </summary>
    public class PvPMatchResultModel : ResultBaseModel
    {
        /// <summary>
        /// 1ラウンド分のスコアー.
        /// </summary>
        public class RoundTeamScore
        {
            /// <summary>
            /// コンストラクタ.
            /// </summary>
            public RoundTeamScore(bool isWin, uint baseScore, uint totalScore, uint bonusScore)
            {
                // AddRoundScore passes the rate-applied score from GetHandicapScore as totalScore,
                // so TotalPoint holds only that part for a round.
                this.IsWin = isWin;
                this.BasePoint = baseScore;
                this.TotalBonusPoint = bonusScore;
                this.TotalPoint = totalScore;
            }
            /// <summary>
            /// ラウンドに勝利したかどうか
            /// </summary>
            public bool IsWin
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルドに入ってくる基礎経験値.
            /// </summary>
            public uint BasePoint
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルドに入ってくる総経験値（レートかかっているかもしれないので基礎経験値と合計経験値がちがうことがある）.
            /// </summary>
            public uint TotalPoint
            {
                get;
                private set;
            }
            /// <summary>
            /// 戦士ユーザーのボーナスポイント（ギルドには入ってくることがない）.
            /// </summary>
            public uint TotalBonusPoint
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// チームごとのマッチ全体のスコアー.
        /// </summary>
        public class TeamMatchScore
        {
            /// <summary>
            /// コンストラクタ.
            /// </summary>
            public TeamMatchScore()
            {

            }
            /// <summary>
            /// 対象のギルド名.
            /// </summary>
            public string GuildName
            {
                get;
                private set;
            }
            /// <summary>
            /// 対象のギルドID.
            /// </summary>
            public uint TeamID
            {
                get;
                private set;
            }
            /// <summary>
            /// 勝利したラウンド数.
            /// </summary>
            public uint WinCount
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルド獲得経験値.
            /// </summary>
            public uint TotalBaseGuildExp
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルド獲得経験値.
            /// </summary>
            public uint TotalHandicapGuildExp
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルド獲得経験値.
            /// </summary>
            public uint TotalBonusGuildExp
            {
                get;
                private set;
            }
            /// <summary>
            /// ギルド獲得経験値.
            /// </summary>
            public uint TotalGuildExp
            {
                get
                {
                    // Sums the three totals that AddRoundScore accumulates. Each part is a uint,
                    // so none of them is ever negative.
                    return this.TotalBaseGuildExp + this.TotalHandicapGuildExp + this.TotalBonusGuildExp;
                }
            }
            /// <summary>
            /// レート.
            /// </summary>
            public float HandicapRate
            {
                get;
                private set;
            }
            /// <summary>
            /// リストのラウンドごとの勝敗状況.
            /// </summary>
            public List<RoundTeamScore> RoundScoreList = new List<RoundTeamScore>();

            /// <summary>
            /// 対象のギルド情報を登録する.
            /// </summary>
            public void Setup(uint teamID, float handicapRate)
            {
                // Zeroes every total and empties the round list, so calling Setup again starts a
                // fresh match.
                this.TeamID = teamID;
                this.HandicapRate = handicapRate;
                this.WinCount = 0;
                this.TotalBaseGuildExp = 0;
                this.TotalHandicapGuildExp = 0;
                this.TotalBonusGuildExp = 0;
                this.RoundScoreList.Clear();
            }

            /// <summary>
            /// ラウンドの入手完了ポイントを登録する.
            /// </summary>
            public void AddRoundScore(bool isWin, uint baseScore, uint bonusScore)
            {
                // Each call adds one round. A win counts toward WinCount, and the rate part is the
                // base score scaled by this team's rate. With rate 1.2 and base 37, the round adds
                // 37 to the base total and 44 to the rate total.
                if (isWin)
                    {this.WinCount++;}
                uint handicapScore = GetHandicapScore(isWin, this.HandicapRate, baseScore);
                this.RoundScoreList.Add(new RoundTeamScore(isWin, baseScore, handicapScore, bonusScore));

                this.TotalBaseGuildExp += baseScore;
                this.TotalHandicapGuildExp += handicapScore;
                this.TotalBonusGuildExp += bonusScore;
            }
        }
		
		/// <summary>自分が所属するチームの獲得内容.</summary>		
        public TeamMatchScore MyTeam = new TeamMatchScore();
        
		/// <summary>敵チームの獲得内容.</summary>		
        public TeamMatchScore EnemyTeam = new TeamMatchScore();

        /// <summary>
        /// Holds guild battle points plus the before and after values of guild and personal totals
        /// and rankings, copied from the server struct by Setup. Totals and rankings are int,
        /// unlike the uint points.
        /// </summary>
        public class GuildBattleScore
        {
            public GuildBattleScore()
            {
                
            }
            public string GuildName { get; private set; }// ユーザーが所属するギルド名.
            public string RoomName { get; private set; }// ユーザーが所属するギルドバトル部屋名.
            public uint Point { get; private set; }// 得たポイント.
            public uint Bonus { get; private set; }// ボーナス.

            public int OldGuildTotalPoint { get; private set; }// ギルド累計ポイント（変化前）.
            public int NewGuildTotalPoint { get; private set; }// ギルド累計ポイント（変化後）.
            public int OldGuildRanking { get; private set; }// ギルド累計ランキング（変化前）.
            public int NewGuildRanking { get; private set; }// ギルド累計ランキング（変化後）.

            public int OldUserTotalPoint { get; private set; }// ユーザーギルド累計ポイント（変化前）.
            public int NewUserTotalPoint { get; private set; }// ユーザーギルド累計ポイント（変化後）.
            public int OldUserRanking { get; private set; }// ユーザーギルド累計ランキング（変化前）.
            public int NewUserRanking { get; private set; }// ユーザーギルド累計ランキング（変化後）.
            
            /// <summary>
            /// The struct is only read. Every property is overwritten, so an instance always
            /// reflects its last Setup call.
            /// </summary>
            public void Setup(ref guildbattleresult_struct guildbattle)
            {
                GuildName = guildbattle.guildname;
                RoomName = guildbattle.roomname;
                Point = guildbattle.point;
                Bonus = guildbattle.bonus;

                OldGuildTotalPoint = guildbattle.guild_score.oldparam;
                NewGuildTotalPoint = guildbattle.guild_score.newparam;
                OldGuildRanking = guildbattle.guild_ranking.oldparam;
                NewGuildRanking = guildbattle.guild_ranking.newparam;

                OldUserTotalPoint = guildbattle.personal_score.oldparam;
                NewUserTotalPoint = guildbattle.personal_score.newparam;
                OldUserRanking = guildbattle.personal_ranking.oldparam;
                NewUserRanking = guildbattle.personal_ranking.newparam;
            }
        }

        /// <summary>
        /// Wraps the fame result. AddRate is new fame minus old fame: 120 to 135 gives 15, and a
        /// fall gives a negative value.
        /// </summary>
        public class GuildBattleFame
        {
           
            public GuildBattleFame(ref guildbattlefameresult_struct fame)
            {
                sv_fame = fame;
            }

            public int AddRate { get { return sv_fame.newfame - sv_fame.oldfame; }}
            public int TotalRate { get { return sv_fame.newfame; }}

            /// <summary>
            /// Copy of the server struct taken at construction; both rates read from it.
            /// </summary>
            guildbattlefameresult_struct sv_fame;
        }

        public PvPMatchResultModel()
        {
        }

        /// <summary>
        /// Scales the base score by the rate and adds 0.5 before the cast truncates, which rounds
        /// to the nearest whole number: base 3 at rate 1.5 gives 4.5 + 0.5 = 5. A rate of 0 gives 0
        /// for every round.
        /// </summary>
        public static uint GetHandicapScore(bool isWin, float handicapRate, uint baseScore)
        {
            return (uint)((float)baseScore * handicapRate + 0.5f);
        }

        /// <summary>
        /// Shared instance from the Database, looked up by the class name.
        /// </summary>
        public static PvPMatchResultModel Myself
        {
            get { return Database.GetInstance().GetModel<PvPMatchResultModel>("PvPMatchResultModel"); }
        }

        /// <summary>
        /// Zero when both teams won the same number of rounds.
        /// </summary>
        public uint WinnerTeamID
        {
            get;
            private set;
        }
		
		/// <summary>バトル終了後
		/// 獲得したボーナスポイント.</summary>
		public uint MyMatchBonus
        {
            get;
            private set;
        }
		
		/// <summary>ギルドが獲得した基礎経験値.</summary>
		public uint SelfBaseGuildExp
        {
            get;
            private set;
        }
		
		/// <summary>ギルドに入るレート適用分の経験値.</summary>
		public uint SelfHandicapGuildExp
        {
            get;
            private set;
        }

		/// <summary>ボーナス
		/// レートには作用しないボーナス.</summary>
		public uint SelfBonusGuildExp
        {
            get;
            private set;
        }

		///<summary>ギルドに入る経験値
		/// 基礎 + レート適用分 + ボーナスがギルドへの入射経験値.</summary>
        public uint SelfGuildExp { get { return SelfBaseGuildExp + SelfHandicapGuildExp + SelfBonusGuildExp;}}
        public uint SelfBonusPvpPoint { get; private set;}//ボーナスポイント
        
		/// <summary>ギルドバトル対抗戦功績ポイント.</summary>		
         public GuildBattleScore GuildBattleResult { get; private set; }

        /// <summary>
        /// Null when the fame result is not from a guild battle.
        /// </summary>
        public GuildBattleFame GuildBattleFameResult{get;private set;}

        public event Action<PvPMatchResultModel> OnChange;

        /// <summary>
        /// Fills the model from response_match_result. A team's base guild experience for a round
        /// is the sum of its members' points, as the round score's GExp; the handicap rate is
        /// this side's, so the enemy gets none. The match bonus is the self bonus, which the
        /// rate does not touch. The guild battle results are kept only in a guild battle.
        /// </summary>
        public void Setup(uint selfObjectID, uint selfTeamID, uint enemyTeamID, float handicap, uint matchbonus, uint beforePvpPoint, roundresult_struct[] result, equip_item_struct[] bountyEquip, equip_item_struct[] dropEquip, result_stacked_item_struct[] bountyStacked, result_stacked_item_struct[] dropStacked, bool isOverflow, guildbattleresult_struct guildbattle, guildbattlefameresult_struct rateresult)
        {
            // Both teams are reset before rounds are added, so a second Setup call does not carry
            // over earlier rounds.
            MyTeam.Setup(selfTeamID, handicap);
            EnemyTeam.Setup(enemyTeamID, 0f);
            // A null round array leaves both teams at zero wins and zero experience, which makes
            // WinnerTeamID 0.
            if (result != null)
            {
                foreach (roundresult_struct round in result)
                {
                    // The round bonus passed here is always 0; the match bonus is stored
                    // separately below.
                    MyTeam.AddRoundScore(round.winteamid == selfTeamID, GetTeamRoundScore(round, selfTeamID), 0);
                    EnemyTeam.AddRoundScore(round.winteamid == enemyTeamID, GetTeamRoundScore(round, enemyTeamID), 0);
                }
            }
            // For example, 2 wins to 1 picks selfTeamID, 1 to 2 picks enemyTeamID, and 1 to 1
            // gives 0.
            WinnerTeamID = MyTeam.WinCount > EnemyTeam.WinCount ? selfTeamID : (EnemyTeam.WinCount > MyTeam.WinCount ? enemyTeamID : 0);

            MyMatchBonus = matchbonus;
            SelfBaseGuildExp = MyTeam.TotalBaseGuildExp;
            SelfHandicapGuildExp = MyTeam.TotalHandicapGuildExp;
            // The same match bonus fills both the guild bonus experience and the bonus PvP point.
            SelfBonusGuildExp = matchbonus;
            SelfBonusPvpPoint = matchbonus;

            // The drop and bounty lists are each filled from their own equipment and stacked item
            // arrays by the inherited SetupResultItem.
            SetupResultItem(DropItemList, dropEquip, dropStacked);
            SetupResultItem(BountyItemList, bountyEquip, bountyStacked);
            IsItemOverflow = isOverflow;

            // Cleared first so that a result from an earlier match does not survive into a match
            // that is not a guild battle.
            GuildBattleResult = null;
            if (guildbattle.isguildbattle)
            {
                GuildBattleResult = new GuildBattleScore();
                GuildBattleResult.Setup(ref guildbattle);
            }
            // The fame result is kept only when its own flag marks a guild battle, independent of
            // the guildbattle struct's flag.
            GuildBattleFameResult = rateresult.isguildbattle ? new GuildBattleFame(ref rateresult) : null;
        }

        /// <summary>
        /// Sum of the points of the team's members in the round; a negative sum counts as 0.
        /// </summary>
        private static uint GetTeamRoundScore(roundresult_struct round, uint teamID)
        {
            // Summed as an int so that negative points can lower the total before the final clamp.
            // Member points 5, 3 and -2 give 6, while -4 alone gives 0.
            int score = 0;
            if (round.results != null)
            {
                foreach (round_result_character member in round.results)
                {
                    // Members of other teams and members with no point array are skipped.
                    if (member.teamid == teamID && member.point != null)
                    {
                        foreach (int point in member.point) { score += point; }
                    }
                }
            }
            return (uint)Math.Max(score, 0);
        }
        
        
        /// <summary>
        /// Overrides the base refresh to raise this model's OnChange.
        /// </summary>
        public override void Refresh()
        {
            if (this.OnChange != null)
            {
                this.OnChange(this);
            }
        }
    }
}
