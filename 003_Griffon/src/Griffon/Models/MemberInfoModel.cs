/*
 * Holds one player's profile as received from the server, filled from either member data
 * (UpdateMemberInfo) or friend data (UpdateFriendInfo), with a separate expiry time for each
 * source. IsNeedUpdateForMember and IsNeedUpdateForFriend compare those expiries with the clock,
 * so callers such as MemberModel.RequestIDs fetch only stale entries, and Reset forces both to
 * expire. Instances live in the MemberModel registry and are shared by reference, so updating one
 * changes it for every list that holds it. The static helpers turn play state and job values into
 * text through StringTableHelper tables 98 and 99.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
    public class MemberInfoModel : IDisposable, IModel
    {
        /// <summary>
        /// Both expiries start at MinValue, so a new model reports that it needs an update from
        /// either source.
        /// </summary>
        private DateTime memberUpdateTime = DateTime.MinValue;
        private DateTime friendUpdateTime = DateTime.MinValue;

        public MemberInfoModel()
        {
        }

        public int Id { get; private set; }
        public GUILD_POST_TYPE GuildPost { get; private set; }
        public string Name { get; private set; }
        public int Gender { get; private set; }
        public int Hairstyle { get; private set; }
        public int Haircolor { get; private set; }
        public int Face { get; private set; }
        public JOB Job { get; private set; }
        public int EquipHead { get; private set; }
        public int EquipBody { get; private set; }
        public int EquipAccessory1 { get; private set; }
        public int EquipAccessory2 { get; private set; }
        public int Angle { get; private set; }
        public int AverageLevel { get; private set; }
        public int TotalPower { get; private set; }
        public int CampaignPoint { get; private set; }
        public int TotalRanking { get; private set; }
        public int WeeklyContributionRanking { get; private set; }
        public int WeeklyExperienceRanking { get; private set; }
        public int TotalContributionRanking { get; private set; }
        public PLAY_STATE PlayState { get; private set; }
        public JOB? LeaderCharacterJob { get; private set; }
        public int? LeaderCharacterLevel { get; private set; }
        public int? LeaderCharacterId { get; private set; }
        public int? LeaderCharacterPotential { get; private set; }
        public string Comment { get; private set; }
        public FRIENDSHIP Friendship { get; private set; }
        public int AllianceCode { get; private set; }
        public int? MercenaryCount { get; private set; }
        public DateTime LastAccessedAt { get; private set; }
        public int ContributionValues { get; private set; }

        /// <summary>
        /// Callers set this each time they use the model. MemberModel.Arrangement removes models
        /// whose value is older than its removal window, and a value that was never set is
        /// default(DateTime).
        /// </summary>
        public DateTime referenceTime { get; set; }

        public event Action<MemberInfoModel> OnChange;

        public void Dispose()
        {
            OnChange = null;
        }

        public void UpdateMemberInfo(MemberInfo info)
        {
            // A null info leaves every field and memberUpdateTime unchanged, so the model keeps
            // its current expiry.
            if (info == null) { return; }
            this.Id = info.Id;
            this.GuildPost = (GUILD_POST_TYPE)info.GuildPost;
            this.Name = Database.ConvSVString(info.Name);
            this.Gender = info.Gender;
            this.Hairstyle = info.Hairstyle;
            this.Haircolor = info.Haircolor;
            this.Face = info.Face;
            this.Job = (JOB)info.JobCode;
            this.EquipHead = info.EquipHead;
            this.EquipBody = info.EquipBody;
            this.EquipAccessory1 = info.EquipAccessory1;
            this.EquipAccessory2 = info.EquipAccessory2;
            this.Angle = info.Angle;
            this.AverageLevel = info.AvgLevel;
            this.TotalPower = info.TotalPower;
            this.WeeklyContributionRanking = info.WeeklyContributionRanking;
            this.WeeklyExperienceRanking = info.WeeklyExperienceRanking;
            this.TotalContributionRanking = info.TotalContributionRanking;
            this.PlayState = (PLAY_STATE)info.PlayState;
			// A GuildQuestRanking of 9999999 is stored as 0; any other value is copied.
			this.CampaignPoint = info.GuildQuestRanking == 9999999 ? 0 : info.GuildQuestRanking;
			
			// Cleared first, so a missing job code in this update does not keep the job from an
			// earlier one.
			this.LeaderCharacterJob = null;
			if(info.LeaderCharacterJobCode.HasValue)
			{
				this.LeaderCharacterJob = (JOB)info.LeaderCharacterJobCode.Value;
			}
            this.LeaderCharacterLevel = info.LeaderCharacterLevel;
			this.LeaderCharacterId = info.LeaderCharacterId;
			this.LeaderCharacterPotential = info.LeaderCharacterPotential;
			this.LastAccessedAt = UnixTime.Convert(info.LastAccessedAt);
			this.ContributionValues = info.Contribution;

            // The expiry is now plus ModelConstants.UT_MemberInfo. Until then,
            // IsNeedUpdateForMember returns false for a model with a valid Id.
            memberUpdateTime = DateTime.Now;
            memberUpdateTime = memberUpdateTime.Add(ModelConstants.UT_MemberInfo);
        }

        /// <summary>
        /// Fields set only from member data (guild post, average level, rankings, CampaignPoint,
        /// ContributionValues) keep what an earlier UpdateMemberInfo stored. In turn,
        /// UpdateMemberInfo leaves Friendship, Comment, AllianceCode and MercenaryCount as set
        /// here.
        /// </summary>
        public void UpdateFriendInfo(FriendInfo info)
        {
            this.Id = info.Id;
            // Unlike UpdateMemberInfo, the name is stored without Database.ConvSVString.
            this.Name = info.Name;
            this.Gender = info.Gender;
            this.Hairstyle = info.Hairstyle;
            this.Haircolor = info.Haircolor;
            this.Face = info.Face;
            this.Job = (JOB)info.JobCode;
            this.EquipHead = info.EquipHead;
            this.EquipBody = info.EquipBody;
            this.EquipAccessory1 = info.EquipAccessory1;
            this.EquipAccessory2 = info.EquipAccessory2;
            this.Angle = info.Angle;
            this.TotalPower = info.TotalPower;
            this.PlayState = (PLAY_STATE)info.PlayState;
            this.Friendship = (FRIENDSHIP)info.Friendship;
            this.Comment = info.Comment;
            // Reset to 0 so that a friend without a MasterAllianceCode does not keep an earlier
            // code.
            this.AllianceCode = 0;
            if (info.MasterAllianceCode != null)
            {
                this.AllianceCode = info.MasterAllianceCode.Value;
            }

            this.MercenaryCount = info.MercenaryCount;
		
			this.LeaderCharacterJob = null;
			if(info.LeaderCharacterJobCode.HasValue)
			{
				this.LeaderCharacterJob = (JOB)info.LeaderCharacterJobCode.Value;
			}
            this.LeaderCharacterLevel = info.LeaderCharacterLevel;
			this.LeaderCharacterId = info.LeaderCharacterId;
			this.LeaderCharacterPotential = info.LeaderCharacterPotential;
			this.LastAccessedAt = UnixTime.Convert(info.LastAccessedAt);

            friendUpdateTime = DateTime.Now;
            // Uses the same UT_MemberInfo interval as member data but a separate expiry, so a
            // friend update does not make member data count as fresh.
            friendUpdateTime = friendUpdateTime.Add(ModelConstants.UT_MemberInfo);
        }

        public void Refresh()
        {
            if (OnChange != null) { OnChange(this); }
        }

        public void Save()
        {

        }

        /// <summary>
        /// Only the expiry times are cleared. The profile data stays, so readers see the old values
        /// until the next fetch replaces them.
        /// </summary>
        public void Reset()
        {
            memberUpdateTime = DateTime.MinValue;
            friendUpdateTime = DateTime.MinValue;
        }

        public void Request()
        {
            Refresh();
        }

        public string GetStateText()
        {
            return GetPlayStateText(PlayState, this.LastAccessedAt);
        }

		/// <summary>
		/// These three states show the time since last access in its largest whole unit: 1 day 5 hours
		/// gives "1" plus text 1000, 3 hours 20 minutes gives "3" plus text 1001. Other states use
		/// text table 98 indexed by the state value.
		/// </summary>
		public static string GetPlayStateText(PLAY_STATE state, DateTime lastAccessedAt)
        {
            switch (state)
            {
				case PLAY_STATE.IN_BATTLE_WITH_PLAYER:	// 対人戦中
				case PLAY_STATE.IN_BATTLE_WITH_NPC:		// ＮＰＣ戦中
				case PLAY_STATE.OUT_GUILD_LYTTON_AREA:  // 外周戦中
					{
						DateTime now = DateTime.UtcNow;
						// The span is measured against UtcNow, so lastAccessedAt is expected in
						// UTC. If it lies in the future, Days and Hours are not positive and a
						// negative minute count is shown: for example, 90 minutes ahead gives
						// "-30".
						TimeSpan span = DateTime.UtcNow - lastAccessedAt;
						if (0 < span.Days)
						{
							return span.Days.ToString() + StringTableHelper.GetStringData(98, 1000);
						}
						if (0 < span.Hours)
						{
							return span.Hours.ToString() + StringTableHelper.GetStringData(98, 1001);
						}
						// Reached for spans under one hour, including zero: 45 seconds gives "0"
						// plus text 1002.
						return span.Minutes.ToString() + StringTableHelper.GetStringData(98, 1002);
					}

                default:
					// The enum value itself is the string id, so each other state needs a matching
					// entry in table 98.
					return StringTableHelper.GetStringData(98, (uint)state);
            }
        }

        public string GetJobName()
        {
            return GetJobName(Job);
        }

        public static string GetJobName(JOB job)
        {
            // The job enum value is used directly as the string id in table 99.
            return StringTableHelper.GetStringData(99, (uint)job);
        }

        public bool IsValid()
        {
            // Id stays 0 until an update fills it, so a model just created by
            // MemberModel.GetMemberInfo counts as invalid.
            return !(Id == 0);
        }

        public bool IsNeedUpdateForMember()
        {
            // An invalid model always needs a fetch, whatever its expiry.
            if (false == IsValid()) { return true; }
            return memberUpdateTime <= DateTime.Now;
        }

        public bool IsNeedUpdateForFriend()
        {
            if (false == IsValid()) { return true; }
            return friendUpdateTime <= DateTime.Now;
        }

        /// <summary>
        /// Never returns null: an unknown id gets a new empty model, which is added to the
        /// registry.
        /// </summary>
        public static MemberInfoModel Get(int id)
        {
            MemberModel mm = MemberModel.Get();
            return mm.GetMemberInfo(id);
        }

        /// <summary>
        /// info must not be null, since info.Id is read first. OnChange listeners are notified
        /// after the fields are written.
        /// </summary>
        public static MemberInfoModel UpdateFromOutside(MemberInfo info)
        {
            var model = Get(info.Id);
            model.UpdateMemberInfo(info);
            model.Refresh();
            return model;
        }

        public static List<MemberInfoModel> UpdateFromOutside(List<MemberInfo> list)
        {
            var result = new List<MemberInfoModel>();
            // A null list gives an empty result rather than an exception, and the results keep the
            // input order.
            if (list == null)
            {
                return result;
            }
            foreach (var info in list)
            {
                result.Add(UpdateFromOutside(info));
            }
            return result;
        }
    }
}
