/*
 * Base for PvP score tables that split round results into the player's team and the enemy team.
 * _setupScore clears both teams and names them from the battle scene's team info. It then places
 * each known character in the player's team if the team IDs match, or else in the enemy team.
 * Finally it sorts each team by total score and sums its guild experience. PersonalScore keeps
 * each character's score parts, with their total in slot 0.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public partial class PvPRoundScoreModelBase : IDisposable, IModel
    {
        /// <summary>
        /// One team's table. GExp is only valid after SortRainkingOrder, which recomputes it from
        /// the members.
        /// </summary>
        public class TeamScore
        {
            public string TeamName { get; private set; }
            public int GExp { get; private set;}
            public List<PersonalScore> Member { get;private set; }

            public TeamScore(){
                this.Member = new List<PersonalScore>();
            }

            public void Setup(string _teamName)
            {
                this.TeamName = _teamName;
            }

            /// <summary>
            /// Members are only appended, so callers must clear the team first, as _setupScore does
            /// through Reset.
            /// </summary>
            public void AddPersonalScore(uint objectID, bool isSelf, bool isHelper, string name, int[] score)
            {
                this.Member.Add(new PersonalScore(objectID, isSelf, isHelper, name, score));
            }

            public void SortRainkingOrder()
            {
                // Sorts by total score in descending order: totals 120, 80 and -10 stay in that
                // order and give GExp 190.
                this.Member.Sort((x,y) => {
                    return y.TotalScore.CompareTo(x.TotalScore);
                });

                GExp = 0;
                foreach( var m in this.Member )
                {
                    GExp += m.TotalScore;
                }
            }

            public void Clear()
            {
                this.TeamName = null;
                this.GExp = 0;
                this.Member.Clear();
            }

            public bool IsEmpty()
            {
                return this.Member.Count == 0;
            }
        }

        public partial class PersonalScore
        {
            protected enum DisplayParamType
            {
                Core,
                Mobs,
                Defend,
                EnemyPlayer,
                Assist,
                Combo,
                Bonus,
            }

            public PersonalScore(uint objectID, bool isSelf, bool isHelper, string name, int[] _score)
            {
                this.ObjectID = objectID;
                this.IsSelf = isSelf;
                this.IsHelper = isHelper;
                this.CharaName = name;
                // Slot 0 is reserved for the total before the parts are appended: parts 10, 5 and
                // 0 give Score 15, 10, 5, 0.
                this.Score = new List<int>();
                Score.Add(0);
                this.makeScore(_score);
                foreach (var s in Score.ToArray()) // a copy: setting TotalScore writes Score[0] while it is walked
                {
                    TotalScore += s;
                }
            }

            /// <summary>
            /// Appends the server's score parts after the total slot, in DisplayParamType order.
            /// </summary>
            void makeScore(int[] _score)
            {
                if (_score != null)
                {
                    Score.AddRange(_score);
                }
            }

            public uint ObjectID { get; private set; }
            public bool IsSelf { get; private set; }
            public bool IsHelper { get; private set; }
            public string CharaName { get; private set; }
            public List<int> Score { get; private set; }
            /// <summary>
            /// Stored in Score[0] rather than in a field, so Score carries its own total at the
            /// front.
            /// </summary>
            public int TotalScore { get { return this.Score[0]; } private set { this.Score[0] = value; } }
        }

        private const int PvPPartyMax = 4;
        public PvPRoundScoreModelBase()
        {
            TeamSelf = new TeamScore();
            TeamEnemy = new TeamScore();
        }

        // スコアー情報
        public TeamScore TeamSelf { get; private set; }
        public TeamScore TeamEnemy { get; private set; }

        // 自分スコア
        public PersonalScore SelfScore { get { return this.TeamSelf.Member.FirstOrDefault(m => m.IsSelf == true); } }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Empties both teams and renames them from the battle scene's current team info; it does
        /// not notify listeners.
        /// </summary>
        public void Reset()
        {
            this.TeamSelf.Clear();
            this.TeamEnemy.Clear();

            var myTeam = BattleScene.GetInstance().MyTeamInfo;
            var enTeam = BattleScene.GetInstance().EnemyTeamInfo;
            this.TeamSelf.Setup(myTeam.teamguildname);
            this.TeamEnemy.Setup(enTeam.teamguildname);
        }

        protected void _setupScore(round_result_character[] memberList)
        {
            // Rebuilding always starts from empty teams, so members never accumulate across calls.
            this.Reset();

            var myTeam = BattleScene.GetInstance().MyTeamInfo;
            var selfObject = CharaManager.GetInstance().SelfObject;
            // Without the player's object, no members are added, and both teams stay empty but
            // named.
            if (selfObject != null)
            {
                var myObject = selfObject as PlayerBattleData;
                foreach (var member in memberList)
                {
                    var r = CharaManager.GetInstance().GetCharacterData(member.objectid);
                    // Characters that the CharaManager no longer knows are left out of both teams.
                    if (r == null)
                    {
                        continue;
                    }
                    // 自分と同じチームならSelfに追加
                    if (myTeam.teamid == r.TeamId)
                    {
                        // Only the player's own entry is marked as self, which is how SelfScore
                        // finds it. No entry is ever marked as a helper.
                        var isSelfObjectID = member.objectid == myObject.ObjectID;
                        this.TeamSelf.AddPersonalScore(member.objectid, isSelfObjectID, false, r.Name, member.point);
                    }
                    else
                    {
                        // Every character not on the player's team goes here, so characters from
                        // any other team are grouped together.
                        this.TeamEnemy.AddPersonalScore(member.objectid, false, false, r.Name, member.point);
                    }
                }
            }
            
            // ソート
            this.TeamSelf.SortRainkingOrder();
            // Sorting also sets GExp, so it must run after all members are added.
            this.TeamEnemy.SortRainkingOrder();
        }

        public virtual void Refresh()
        {
            
        }

        public void Save()
        {
            
        }

        /// <summary>
        /// By default this only calls Refresh; PvPRoundScoreModel overrides it to ask the server
        /// instead.
        /// </summary>
        public virtual void Request()
        {
            this.Refresh();
        }
    }
}
