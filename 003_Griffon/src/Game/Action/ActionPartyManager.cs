/*
 * Keeps the client-side roster of party members. Each entry pairs a network playerinformation with
 * the stage the member is in, whether they have started, and whether AI was installed for them.
 * Network handlers add, merge, move or remove entries. Every roster change recomputes the rare
 * monster encounter rate and hands the live list to ActionUpdateMember. Spawning goes through
 * ActionPopMember, after the member's character asset bundle has loaded. CurrentStageID follows
 * the local player's stage and decides whether a moving member is spawned or has its character
 * deleted. The same roster also yields PvP battle ranks, slot chat state and friend-filtering
 * requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;
using Game.Manager;
using Game.NewResources;
using Griffon.Data.TableData;
using mission_protocol = Griffon.mission_protocol;

namespace Game.Action
{
    public class ActionPartyManager : ManagerBase<ActionPartyManager>
    {
        /// <summary>
        /// Entry for one party member; StageID stays 0 until a stage is assigned by UpdateMembers,
        /// AddMember, OnStageMove or OnInitializeStage.
        /// </summary>
        public class MemberInfo
        {
            public bool IsStarted { get; set; }
            public uint StageID { get; set; }
            public mission_protocol.playerinformation PlayerInfo;

            public MemberInfo()
            {
                IsStarted = false;
                StageID = 0;
            }

            /// <summary>
            /// Used by AddMember for new entries, so a newly added member always starts with
            /// IsStarted false.
            /// </summary>
            public MemberInfo(ref mission_protocol.playerinformation pi, uint stageID)
            {
                IsStarted = false;
                StageID = stageID;
                PlayerInfo = pi;
            }
            /// <summary>
            /// Compares this entry's objectid with the local player's object id through
            /// CharaManager.
            /// </summary>
            public bool IsSelf()
            {
                return CharaManager.IsSelfObjectID(PlayerInfo.objectid);
            }
            /// <summary>
            /// Set only by recv_call_game_mercenary_ai and never cleared in this class.
            /// </summary>
            public bool IsAIInstall { get; set; }
        };


        /// <summary>
        /// Receives m_members itself rather than a copy, so listeners see later roster changes
        /// through the same list.
        /// </summary>
        public System.Action<List<MemberInfo>> ActionUpdateMember;
        private List<MemberInfo> m_members = new List<MemberInfo>();

        public List<MemberInfo> Members 
        {
            get { return m_members; }
        }

        /// <summary>
        /// Set by OnInitializeStage and by OnStageMove when the local player moves; stage filters
        /// such as GetMemberInCurrentStage and slot lookups compare against it.
        /// </summary>
        public uint CurrentStageID { get; set; }

        /// <summary>
        /// The bool is false when the member is popped after bundle loading and true when it comes
        /// from JoinMember.
        /// </summary>
        public System.Action<MemberInfo, mission_protocol.vector2_xz_direction, bool> ActionPopMember { get; set; }

        public void InitializeManager()
        {
        }

        public void FinalizeManager()
        {
            RemoveInstance();
        }


        /// <summary>
        /// Replaces the whole roster. Other players are marked started at once. The local player
        /// stays not started until OnCallGameStart or OnStandbyRoomGameStart, and every new entry
        /// has StageID 0.
        /// </summary>
        public void SetMembers(mission_protocol.playerinformation[] partymembers)
        {
            m_members.Clear();


            foreach (var pi in partymembers)
            {
                var m = new MemberInfo();
                m.PlayerInfo = pi;
                if (!CharaManager.IsSelfObjectID(pi.objectid))
                {
                    m.IsStarted = true;
                }

                m_members.Add(m);
            }

            // レアモンスター遭遇率更新.
            UpdateRareMonsterEncounter();

            if (ActionUpdateMember != null)
            {
                ActionUpdateMember(Members);
            }

        }

        /// <summary>
        /// Merges by objectid: known entries get new info and stage, unknown ones are appended, and
        /// entries missing from the array are kept. IsStarted of existing entries is left as it
        /// was.
        /// </summary>
        public void UpdateMembers(uint stageid, mission_protocol.playerinformation[] members)
        {
            foreach (var pi in members)
            {
                MemberInfo member = GetMember(pi.objectid);
                if (member == null)
                {
                    member = new MemberInfo();
                    m_members.Add(member);
                }
                member.PlayerInfo = pi;
                member.StageID = stageid;
            }

            // レアモンスター遭遇率更新.
            UpdateRareMonsterEncounter();

            if (ActionUpdateMember != null)
            {
                ActionUpdateMember(Members);
            }
        }

        /// <summary>
        /// Upsert of a single member. An existing entry keeps its IsStarted and IsAIInstall flags
        /// and only gets new info and stage.
        /// </summary>
        public void AddMember(ref mission_protocol.playerinformation pi, uint stageID)
        {
            var member = GetMember(pi.objectid);
            if (member == null)
            {
                m_members.Add(new MemberInfo(ref pi, stageID));
            }
            else
            {
                member.PlayerInfo = pi;
                member.StageID = stageID;
            }

            // レアモンスター遭遇率更新.
            UpdateRareMonsterEncounter();

            if (ActionUpdateMember != null)
            {
                ActionUpdateMember(Members);
            }
        }

        public void RemoveMember(uint objectid)
        {
            // Removes every entry with this objectid. The rate update and the listener still run
            // when nothing matched.
            m_members.RemoveAll((obj) => { return obj.PlayerInfo.objectid == objectid; });

            // レアモンスター遭遇率更新.
            UpdateRareMonsterEncounter();

            if (ActionUpdateMember != null)
            {
                ActionUpdateMember(Members);
            }
        }

        /// <summary>
        /// Returns the first match or null; GetMemberBySlot does the same by slotno.
        /// </summary>
        public MemberInfo GetMember(uint objectid)
        {
            return m_members.FirstOrDefault(arg => arg.PlayerInfo.objectid == objectid);
        }

        public MemberInfo GetMemberBySlot(uint slot)
        {
            return m_members.FirstOrDefault(arg => arg.PlayerInfo.slotno == slot);
        }

        /// <summary>
        /// Builds a new list, so callers can keep iterating it while the roster itself changes.
        /// </summary>
        public List<MemberInfo> GetMemberInStage(uint stageid)
        {
            List<MemberInfo> ret = new List<MemberInfo>();
            foreach (var member in m_members)
            {
                if (member.StageID == stageid)
                {
                    ret.Add(member);
                }
            }
            return ret;
        }

        public List<MemberInfo> GetMemberInCurrentStage()
        {
            return GetMemberInStage(CurrentStageID);
        }

        public MemberInfo GetSelf()
        {
            return m_members.FirstOrDefault(arg => arg.IsSelf());
        }

        public bool IsStarted(uint objectid)
        {
            var member = GetMember(objectid);
            return member != null ? member.IsStarted : false;
        }

        /// <summary>
        /// Loads the character bundles of each member in the stage one after another, stepping each
        /// loader once per frame. It then waits until ResourcesManager reports all bundles loaded,
        /// and only then pops the members at their stored positions.
        /// </summary>
        public IEnumerator PopMembers(uint stageid)
        {
            var stageMember = ActionPartyManager.GetInstance().GetMemberInStage(stageid);

            foreach (var member in stageMember)
            {
                if (member == null)
                {
                    continue;
                }

                // The completion callback ignores its result; waiting is done by pumping the
                // returned enumerator below.
                var waitLoading = ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(member.PlayerInfo, ((bool obj) =>
                {
                    return;
                }));
                while (waitLoading.MoveNext())
                {
                    yield return null;
                }

            }

            while (ResourcesManager.GetInstance().IsDoneLoadAllAssetBundle() == false)
            {
                yield return null;
            }

            // The stage roster is read again here, so members who left or moved during loading are
            // not popped and ones who arrived meanwhile are.
            foreach (var info in GetMemberInStage(stageid))
            {
                if (ActionPopMember != null)
                {
                    ActionPopMember(info, info.PlayerInfo.baseinfo.position, false);
                }
            }
            yield break;
        }

        /// <summary>
        /// Returns the loader enumerator without running it, so the caller must run it as a
        /// coroutine, as OnStageMove does.
        /// </summary>
        public IEnumerator PopMember(MemberInfo info, mission_protocol.vector2_xz_direction position)
        {
            return ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(info.PlayerInfo, ((bool obj) =>
                {
                    if (ActionPopMember != null)
                    {
                        // Re-fetches the entry by objectid when loading finishes, so changes made
                        // to it during loading are used.
                        var data = GetMember(info.PlayerInfo.objectid);
                        ActionPopMember(data, position, false);
                    }
                    return;
                }));
        }

        /// <summary>
        /// Pops at once with the join flag true, without loading bundles; unknown ids or a missing
        /// handler do nothing.
        /// </summary>
        public void JoinMember(uint objectid)
        {
            var data = GetMember(objectid);
            if (data != null && ActionPopMember != null)
            {
                ActionPopMember(data, data.PlayerInfo.baseinfo.position, true);
            }
        }

        /// <summary>
        /// Stores the new stage and position, then either spawns the member or deletes its
        /// character.
        /// </summary>
        public void OnStageMove(uint objectid, uint stageid, mission_protocol.vector2_xz_direction position)
        {
            var member = GetMember(objectid);
            if (member == null)
            {
                return;
            }
            member.StageID = stageid;
            member.PlayerInfo.baseinfo.position = position;

            // CurrentStageID is updated before the comparison below, so when the local player
            // moves it is judged against the new stage and is itself popped.
            if (CharaManager.IsSelfObjectID(objectid))
            {
                CurrentStageID = stageid;
            }

            // Example: with the local player in stage 3, a member moving to stage 3 is loaded and
            // popped, while one moving to stage 4 has its character deleted.
            if (stageid == CurrentStageID)
            {
                GameMainObject.GetInstance().StartCoroutine(PopMember(member, position));
            }
            else
            {
                CharaManager.GetInstance().RequestDelete(objectid);
            }

            Logger.Debug("stage move(" + member.PlayerInfo.personaldata.name + ") : pos(" + position.x + "," + position.z + ")");
        }

        /// <summary>
        /// Marks the member started before the move, so IsStarted is already true when it is
        /// popped.
        /// </summary>
        public void OnCallGameStart(uint objectid, uint stageid, mission_protocol.vector2_xz_direction position)
        {
            var member = GetMember(objectid);
            if (member != null)
            {
                member.IsStarted = true;
            }

            OnStageMove(objectid, stageid, position);
        }

        /// <summary>
        /// Puts every member into this stage and clears all started flags, undoing the started
        /// state SetMembers gave to other players.
        /// </summary>
        public void OnInitializeStage(uint stageid)
        {
            CurrentStageID = stageid;
            foreach (var member in m_members)
            {
                member.StageID = stageid;
                member.IsStarted = false;
            }
        }

        /// <summary>
        /// Only members already in the current stage are marked started.
        /// </summary>
        public void OnStandbyRoomGameStart()
        {
            var members = GetMemberInStage(CurrentStageID);
            foreach (var m in members)
            {
                m.IsStarted = true;
            }
        }

        /// <summary>
        /// Replaces the stored info and flags the entry as AI-driven.
        /// </summary>
        public void recv_call_game_mercenary_ai(mission_protocol.playerinformation a_mercenaries)
        {
            MemberInfo l_member = m_members.Find(obj => obj.PlayerInfo.objectid == a_mercenaries.objectid);
            if (l_member != null)
            {
                l_member.PlayerInfo = a_mercenaries;
                l_member.IsAIInstall = true;
            }
            else
            {
                Logger.Error("call_game_mercenary_ai : playerinformation not found! : " + a_mercenaries.personaldata.name + "(" + a_mercenaries.objectid + ")");
            }

            // AI is installed from the received info even when the member was not found and only
            // the error was logged.
            CharaManager.GetInstance().InstallAI(a_mercenaries);
        }

        /// <summary>
        /// 戦闘パーティーメンバーのレアモンスター遭遇率取得.
        /// </summary>
        public float GetRareMonsterEncounterRate()
        {
            return this.rareMonsterEncounterRate;
        }

        /// <summary>
        /// Cached value, recomputed only on roster changes, not when a member's battle data
        /// changes.
        /// </summary>
        float rareMonsterEncounterRate = 0.0f;

        /// <summary>
        /// 戦闘パーティーメンバーのレアモンスター遭遇率更新処理.
        /// </summary>
        private void UpdateRareMonsterEncounter()
        {
            // Sums the RARECHANCE prefix of each member with player battle data; members without
            // data or non-players add nothing.
            this.rareMonsterEncounterRate = 0.0f;

            for (int i = 0; i < this.Members.Count; i++)
            {
                BattleData l_data = CharaManager.GetInstance().GetCharacterData(this.Members[i].PlayerInfo.objectid);
                if (l_data == null) { continue; }

                if (l_data.IsPlayer == false) { continue; }

                // IsPlayer is checked above before this cast is used.
                PlayerBattleData l_plData = l_data as PlayerBattleData;

				// 山札特性.
				this.rareMonsterEncounterRate += l_plData.GetAllPrefixValue((PREFIX_GROUP)Griffon.Data.Prefix.SystemType.CHARA, (int)PREFIX_CHARA_SYSTEM.RARECHANCE);
            }

            // Converts percent to a fraction: members with 5 and 10 give 15, stored as 0.15.
            this.rareMonsterEncounterRate = this.rareMonsterEncounterRate * 0.01f;    // パーセント計算.
        }

        /// <summary>
        /// ギルドバトルのランク取得.
        /// </summary>
        private BATTLE_RANK GetGuildBattleRank(uint stageid)
        {
            // Keeps the two highest battle points in one pass. For 300, 500, 400 this gives fame1
            // 500 and fame2 400, so calc is 450. A tie such as 500, 500 fills both slots with 500.
            uint fame1 = 0;
            uint fame2 = 0;
            int index = 0;
            foreach (var member in GetMemberInStage(stageid))
			{
                uint playerBp = member.PlayerInfo.GetBattlePoint();
				if (fame1 < playerBp)
				{
					fame2 = fame1;
					fame1 = playerBp;
				}
				else if (fame2 < playerBp)
				{
					fame2 = playerBp;
				}
                index++;
            }
            
            uint calc = 0;
            // A single member uses its own value instead of halving it with zero; with no members
            // both values stay 0 and calc is 0.
            if( index == 1 )
            {
                calc = fame1;
            }
            else
            {
                calc = (fame1 + fame2) / 2;
            }
           
            return BattleRankTableHelper.CalculateBattleRank(calc);
		}

        /// <summary>
        /// Chooses by battle mode: guild from member battle points, mission from the room's rank,
        /// and any other mode from the selected PvP rank. When no PvP rank is selected it logs an
        /// error and falls back to _10.
        /// </summary>
        public BATTLE_RANK GetPvPBattleRank(uint stageid)
        {
            switch (GameMainObject.GetInstance().NowBattleMode)
            {
                case ROOM_TYPE.GUILD:
                    {
                        return GetGuildBattleRank(stageid);
                    }
                case ROOM_TYPE.MISSION:
                    {
                        var roomInfo = RoomInfoModel.Get(UserInfoModel.Get().RoomID);
                        return roomInfo.BattleRank;
                    }
				default:
					{
						var pvpRoomModel = PvpRoomModel.Get();
						if (pvpRoomModel.SelectRank.HasValue == false)
						{
							Logger.Error("BattleRankError : null");
							return BATTLE_RANK._10;
						}
						return pvpRoomModel.SelectRank.Value;
					}
            }
        }

		/// <summary>
		/// Averages fame over all members regardless of stage, with integer division: 10 and 15
		/// give 12. There must be at least one member, since the total is divided by the member
		/// count.
		/// </summary>
		public int GetGuildBattleRateAverage()
		{
			int totalFame = 0;
			foreach (var member in m_members)
			{
				totalFame += member.PlayerInfo.personaldata.fame;
			}
			return (totalFame / m_members.Count);
		}

        // 指定スロットのBattleDataを取得.
        private BattleData GetSlotMemberBattleData(int slot)
        {
            // 自プレイヤー.
            var member = GetMemberBySlot((uint)slot);
            // A member in another stage is treated like an empty slot.
            if (member == null || member.StageID != CurrentStageID)
            {
                return null;
            }
            return CharaManager.GetInstance().GetCharacterData(member.PlayerInfo.objectid);
        }

        // 指定スロットプレイヤーのメッセージ入力フラグ.
        public bool IsSlotMemberChatNowWriting(int slot)
        {
            // False when the slot is empty, the member is in another stage, or no battle data
            // exists.
            var data = GetSlotMemberBattleData(slot);
            if (data == null)
            {
                return false;
            }
            return data.privateFlag.IsNowWriting;
        }

        public void RequestChangeMockBattleTeam(uint teamId)
        {
            // Only sends the request; no response is handled here.
            NetworkManager.SenderCL((sender) =>
            {
                sender.request_change_teamside(teamId);
            }
            );
        }
        
		/// <summary>
		/// Collects the user ids of the other party members, optionally only those on the local
		/// player's team, and asks ResultFriendRequestModel to filter them.
		/// </summary>
		public void RequestNonFriendFilteringPartyMember(bool isFriendTeamOnly, System.Action<bool> OnComplete)
		{
			var partyMembers = ManagerBase<ActionPartyManager>.GetInstance().Members;
			var filteringUserIDs = new List<int>();
			var self = GetSelf();
			// Without a self entry it returns without calling OnComplete.
			if( self == null )
			{
				return;
			}
			var selfUserId = self.PlayerInfo.personaldata.user_id;
			var ownTeamId = self.PlayerInfo.baseinfo.teamid;
			for( int i = 0; i < partyMembers.Count; ++i )
			{
				var targetUserId = (int)partyMembers[ i ].PlayerInfo.personaldata.user_id;
				// Entries with user id 0 and the local player are skipped.
				if( targetUserId == 0 || targetUserId == selfUserId )
				{
					continue;
				}
				if( isFriendTeamOnly && ownTeamId != partyMembers[ i ].PlayerInfo.baseinfo.teamid )
				{
					continue;
				}
				filteringUserIDs.Add( targetUserId );
			}
			// With nothing to filter, OnComplete(false) runs right away and no request is made.
			if( filteringUserIDs.Count == 0 )
			{
				OnComplete( false );
				return;
			}
			ResultFriendRequestModel.Get().FilteringNotFriendBattleMember( filteringUserIDs, OnComplete );
		}
    }
}
