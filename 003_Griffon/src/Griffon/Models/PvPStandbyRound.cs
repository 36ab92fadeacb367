/*
 * Holds the setup of a PvP round before it starts: the two teams with their members and slot
 * states, the local player's team and the room's rank limits. It is kept as one named model in the
 * Database and read back through Myself. The full Setup builds both teams from the player list and
 * slot details. The guild-battle Setup only creates empty teams when none exist yet and takes the
 * team ID directly, after which JointMember adds or replaces members in the matching team. Refresh
 * raises OnChange, and MyTeam and EnemyTeam read TeamLeft, so they throw until a Setup overload
 * has created the teams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
namespace Griffon.Models
{
    public class PvPStandbyRound : System.IDisposable, IModel
    {
        /// <summary>
        /// Myself and DeleteModel both use this key, so they read and remove the same stored
        /// instance.
        /// </summary>
        public static readonly string ModelName = "PvPStandbyRound";
        public static PvPStandbyRound Myself
        {
            get { return Database.GetInstance().GetModel<PvPStandbyRound>(ModelName); }
        }

        public static void DeleteModel() { Database.GetInstance().DeleteModel(ModelName); }

        public event Action<PvPStandbyRound> OnChange;

        public bool IsGuildBattle { get; private set; }
        public uint SelfObjectId { get; private set; }
        public string RoomName { get; private set; }
        public uint RoomRank { get; private set; }
        public uint ParameterLimitRank { get; private set; }
        public uint MyTeamID { get; private set; }

        public TeamInfo TeamLeft { get; private set; }
        public TeamInfo TeamRight { get; private set; }

        // 所属しているチーム
        public TeamInfo MyTeam
        {
            get
            {
                // Falls back to TeamRight whenever TeamLeft's ID differs, so if MyTeamID matches
                // neither team (for example when no player carried the self object ID and MyTeamID
                // kept an earlier value), TeamRight is treated as the own team.
                if (TeamLeft.TeamID == MyTeamID) return TeamLeft;
                else return TeamRight;
            }
        }

        // 相手チーム
        public TeamInfo EnemyTeam
        {
            get
            {
                // Mirrors MyTeam: when MyTeamID matches neither team, EnemyTeam is TeamLeft and
                // MyTeam is TeamRight, so the two differ as long as TeamLeft and TeamRight are
                // distinct objects.
                if (TeamLeft.TeamID != MyTeamID) return TeamLeft;
                else return TeamRight;
            }
        }

        /// <summary>
        /// One side of the round: header fields from teaminformation, Members kept in descending
        /// slotno order, and SlotDetail, whose list index is used as the slot number.
        /// </summary>
        public class TeamInfo
        {
            public TeamInfo(teaminformation info, playerinformation[] members,roomslotdetail_struct[] slotdetail)
            {
                this.Members = new List<playerinformation>();
                this.SlotDetail = new List<roomslotdetail_struct>();
                this.UpdateTeamInfo( info );
                foreach ( playerinformation p in members ) {
                    this.Members.Add( p );
                }
                // The comparison puts y before x, giving descending slot order; members in slots
                // 0, 2, 1 end up as 2, 1, 0.
                this.Members.Sort( new System.Comparison<playerinformation>( ( x, y ) => {
                    return y.slotno.CompareTo( x.slotno );
                } ) );

                // SlotDetail keeps the array order because JointMember indexes it by slot number.
                foreach( roomslotdetail_struct s in slotdetail )
                {
                    this.SlotDetail.Add( s );
                }
            }

            //開始状況受信前はチーム情報が存在しない
            public TeamInfo(teaminformation info)
            {
                // Both lists start empty so JointMember and IsJointMember work on a team built
                // before any player data arrived.
                this.Members = new List<playerinformation>();
                this.SlotDetail = new List<roomslotdetail_struct>();
                this.UpdateTeamInfo( info );
            }

            public uint TeamID { get; private set; }
            public uint GuildAllianceID { get; private set; }
            public uint TeamPotential { get; private set; }
            public string Name { get; private set; }
            public string GuildName { get; private set; }
            public List<playerinformation> Members { get; private set; }
            public List<roomslotdetail_struct> SlotDetail  { get; private set; }

            private void UpdateTeamInfo( teaminformation info)
            {
                this.TeamID = info.teamid;
                this.GuildAllianceID = info.guildallianceid;
                this.Name = info.teamname;
                this.GuildName = info.teamguildname;
                this.TeamPotential = info.team_potential;
            }

            /// <summary>
            /// Matches by slotno, not objectid: a player arriving in an occupied slot replaces the
            /// old entry, and only then is SlotDetail[slot].status set to 1, provided the slot
            /// index lies inside SlotDetail. A player in a new slot is appended and the list is
            /// re-sorted descending, with SlotDetail left unchanged.
            /// </summary>
            public void JointMember( playerinformation newMember ) {
                bool fAdd = false;

                for ( int i = 0; i < Members.Count; i++ ) {
                    if ( Members[i].slotno == newMember.slotno ) {
                        Members[i] = newMember;
                        int slot = Members[i].slotno;
                        if ( SlotDetail != null && slot >= 0 && slot < SlotDetail.Count ) {
                            // The entry is copied out, changed and written back so the change
                            // reaches the list even when the element type is a struct.
                            roomslotdetail_struct detail = SlotDetail[slot];
                            detail.status = 1;
                            SlotDetail[slot] = detail;
                        }
                        fAdd = true;
                        break;
                    }
                }

                if ( fAdd == false ) {
                    Members.Add( newMember );
                    Members.Sort( new System.Comparison<playerinformation>( ( x, y ) => {
                        return y.slotno.CompareTo( x.slotno );
                    } ) );
                }

            }

            /// <summary>
            /// Linear search by objectid; returns false for a team with no members.
            /// </summary>
            public bool IsJointMember( uint objectID) {
                foreach ( playerinformation member in Members) {
                    if ( member.objectid == objectID ) {
                        return true;
                    }
                }
                return false;
            }
        }


        public bool IsRateMode()
        {
            return IsGuildBattle;
        }
        public uint GetRoomRateRank()
        {
            return RoomRank;
        }
        /// <summary>
        /// Each team gets only the players whose baseinfo.teamid equals its teamid, then MyTeamID
        /// comes from the player whose objectid equals selfobjectid; with no such player MyTeamID
        /// keeps its earlier value. RoomName is read through MyTeam, so it has to come after the
        /// loop that sets MyTeamID.
        /// </summary>
        public void Setup(bool guildbattleCode, uint selfobjectid, uint roomRank, uint paramLimitRank, teaminformation leftteam, roomslotdetail_struct[] leftslotdetail, teaminformation rightteam, roomslotdetail_struct[] rightslotdetail, Griffon.mission_protocol.playerinformation[] players)
        {
            IsGuildBattle = guildbattleCode;
            SelfObjectId = selfobjectid;
            RoomRank = roomRank;
            ParameterLimitRank = paramLimitRank;
            TeamLeft = CreateTeamInformation(ref leftteam, players, leftslotdetail);
            TeamRight = CreateTeamInformation(ref rightteam, players, rightslotdetail);

            foreach (var p in players)
            {
                if (p.objectid == selfobjectid)
                {
                    MyTeamID = (uint)p.baseinfo.teamid;
                    break;
                }
            }

            RoomName = MyTeam.Name;

            Refresh();
        }

        /* ギルドバトルでは部屋無しのため、各プレイヤーの部屋数ランクと開始状況が使えない */

        public void Setup ( bool guildbattleCode, 
                            uint selfobjectid, 
                            uint roomRank, 
                            teaminformation leftteam, 
                            teaminformation rightteam,
                            uint _myTeamID)
        {
            // Existing teams are kept, so members added earlier through JointMember survive a
            // repeated call; only missing teams are created, and they start empty. RoomName comes
            // from the passed team infos rather than from TeamLeft or TeamRight, and this overload
            // does not call Refresh.
            IsGuildBattle = guildbattleCode;
            SelfObjectId = selfobjectid;
            RoomRank = roomRank;
            ParameterLimitRank = roomRank; //ギルドは上限設けない

            if ( TeamLeft == null) 
            {
                TeamLeft = CreateTeamInformation ( ref leftteam );
            }

            if ( TeamRight == null) 
            {
                TeamRight = CreateTeamInformation ( ref rightteam );
            }

            MyTeamID = _myTeamID;

            if( leftteam.teamid == MyTeamID) 
            {
                RoomName = leftteam.teamname;
            }
            else 
            {
                RoomName = rightteam.teamname;
            }

        }

        /// <summary>
        /// Sets only rank and mode; teams, MyTeamID and RoomName stay as they were.
        /// </summary>
        public void Setup( bool isguildbattle, uint roomRank )
        {
            RoomRank = roomRank;
            ParameterLimitRank = roomRank;
            IsGuildBattle = isguildbattle;

        }

        public void JointMember( playerinformation newMember ) {
            // Until both teams exist, joins are dropped without any notification.
            if ( TeamLeft == null ||
                 TeamRight == null) {
                return;
            }

            // A member whose teamid matches neither team is not stored, but Refresh still fires.
            if ( newMember.baseinfo.teamid == TeamLeft.TeamID ) {
                TeamLeft.JointMember( newMember );
            } else if ( newMember.baseinfo.teamid == TeamRight.TeamID ) {
                TeamRight.JointMember( newMember );
            }
            Refresh();
        }
        private TeamInfo CreateTeamInformation(ref teaminformation info, playerinformation[] players,roomslotdetail_struct[] slotdetail)
        {
            uint teamid = info.teamid;
            // Filtering by teamid lets the whole player array be passed for both teams and split
            // between them.
            var members = from p in players where p.baseinfo.teamid == teamid select p;

            return new TeamInfo(info, members.ToArray(),slotdetail);
        }

        private TeamInfo CreateTeamInformation(ref teaminformation info)
        {
            return new TeamInfo(info);
        }

        // 自身情報を返します
        public Griffon.mission_protocol.playerinformation? GetSelfPlayerInformation()
        {
            // Only MyTeam is searched, so the result is null when SelfObjectId is not among its
            // members.
            foreach (Griffon.mission_protocol.playerinformation player in MyTeam.Members)
            {
                if (player.objectid == SelfObjectId)
                {
                    return player;
                }
            }
            return null;
        }

        #region IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region implements IModel
        /// <summary>
        /// Raises OnChange with this model; without subscribers nothing happens.
        /// </summary>
        public void Refresh()
        {
            if (null != OnChange) OnChange(this);
        }

        public void Save()
        {
            //No Save Function
        }
        public void Reset()
        {
        }

        /// <summary>
        /// Loads nothing and only notifies listeners of the current state.
        /// </summary>
        public void Request()
        {
            Refresh();
        }
        #endregion
    }
}
