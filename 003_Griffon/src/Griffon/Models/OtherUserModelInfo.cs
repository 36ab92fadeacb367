/*
 * Keeps a client-side snapshot of another player's profile and characters, fetched from the web
 * API and held for a cooldown window. Request either answers at once from the held snapshot or
 * starts an async fetch. When the fetch completes, it rebuilds the models, closes the waiting
 * window, calls the caller's callback and then raises OnChange. The two model classes copy fields
 * from the network objects, passing names through Database.ConvSVString, casting integer codes to
 * enums and converting the access time with UnixTime.Convert.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models {
    /// <summary>
    /// Properties can only be set through UpdateInfo, so a newly constructed instance holds default
    /// values (zero, null or default DateTime) until it is filled.
    /// </summary>
    public class OneUserInfoModel {
        public OneUserInfoModel(){
        }
        public int Id { get; private set; }
        public string UserId { get; private set; }
        public string Name { get; private set; }
        public int StateId { get; private set; }
        public int Ranking { get; private set; }
        public int Rank { get; private set; }
        public int TotalExp { get; private set; }
        public int TotalPower { get; private set; }
        public int Fame { get; private set; }
        public int MasterAllianceCode { get; private set; }
        public int GuildId { get; private set; }
        public string GuildName { get; private set; }
        public GUILD_POST_TYPE GuildPost { get; private set; }
        public GUILD_JOINED_STATE GuildJoinedState { get; private set; }
        public int GuildJoinedAt { get; private set; }
        public PLAY_STATE PlayState { get; private set; }
        public int Contribution { get; private set; }
        public int Gender { get; private set; }
        public int Hairstyle { get; private set; }
        public int Haircolor { get; private set; }
        public int Face { get; private set; }
        public JOB JobCode { get; private set; }
        public int EquipHead { get; private set; }
        public int EquipBody { get; private set; }
        public int EquipAccessory1 { get; private set; }
        public int EquipAccessory2 { get; private set; }
        public int Angle { get; private set; }
        public int LeaderCharacterId { get; private set; }
        public DateTime LastAccessedAt { get; private set; }

		/// <summary>
		/// Overwrites every property from info. The enum casts are not validated, so an unknown
		/// code becomes an enum value with no named member rather than raising an error.
		/// </summary>
		public void UpdateInfo(OtherUserInfo info){
            Id = info.Id;
            UserId = info.UserId;
            Name = Database.ConvSVString(info.Name);
            StateId = info.StateId;
            Ranking = info.Ranking;
            Rank = info.Rank;
            TotalExp = info.TotalExp;
            TotalPower = info.TotalPower;
            Fame = info.Fame;
            MasterAllianceCode = info.MasterAllianceCode;
            GuildId = info.GuildId;
            // GuildName is copied as received, while Name goes through ConvSVString.
            GuildName = info.GuildName;
            GuildPost = (GUILD_POST_TYPE) info.GuildPost;
            GuildJoinedState = (GUILD_JOINED_STATE) info.GuildJoinedState;
            GuildJoinedAt = info.GuildJoinedAt;
            PlayState = (PLAY_STATE)info.PlayState;
            Contribution = info.Contribution;
            Gender = info.Gender;
            Hairstyle = info.Hairstyle;
            Haircolor = info.Haircolor;
            Face = info.Face;
            JobCode = (JOB)info.JobCode;
            EquipHead = info.EquipHead;
            EquipBody = info.EquipBody;
            EquipAccessory1 = info.EquipAccessory1;
            EquipAccessory2 = info.EquipAccessory2;
            Angle = info.Angle;
            LeaderCharacterId = info.LeaderCharacterId;
            // The server sends a Unix time value, which is converted to a DateTime here.
            LastAccessedAt = UnixTime.Convert(info.LastAccessedAt);
		}
	}

    public class OneUserCharacterInfoModel
    {
        public OneUserCharacterInfoModel() { 
        }
        public int Id { get; private set; }
        public string Name { get; private set; }
        public int Gender { get; private set; }
        public int Hairstyle { get; private set; }
        public int Haircolor { get; private set; }
        public int Face { get; private set; }
        public JOB JobCode { get; private set; }
        public int Experience { get; private set; }
        public int Level { get; private set; }
        public int MaxHp { get; private set; }
        public int Strength { get; private set; }
        public int MAttack { get; private set; }
        public int Vitality { get; private set; }
        public int MDefence { get; private set; }
        public int Dexterity { get; private set; }
        public int Agility { get; private set; }
        public int Intelligence { get; private set; }
        public int EquipHead { get; private set; }
        public int EquipBody { get; private set; }
        public int EquipAccessory1 { get; private set; }
        public int EquipAccessory2 { get; private set; }
        public int Angle { get; private set; }
        public int TotalPower { get; private set; }
        /// <summary>
        /// Same copying pattern as the user model, except that Angle is always set to the constant
        /// 180 rather than read from info.
        /// </summary>
        public void UpdateInfo(OtherUserCharacterInfo info) {
            Id = info.Id;
            Name = Database.ConvSVString(info.Name);
            Gender = info.Gender;
            Hairstyle = info.Hairstyle;
            Haircolor = info.Haircolor;
            Face = info.Face;
            JobCode = (JOB)info.JobCode;
            Experience = info.Experience;
            Level = info.Level;
            MaxHp = info.MaxHp;
            Strength = info.Strength;
            MAttack = info.MAttack;
            Vitality = info.Vitality;
            MDefence = info.MDefence;
            Dexterity = info.Dexterity;
            Agility = info.Agility;
            Intelligence = info.Intelligence;
            EquipHead = info.EquipHead;
            EquipBody = info.EquipBody;
            EquipAccessory1 = info.EquipAccessory1;
            EquipAccessory2 = info.EquipAccessory2;
            Angle = 180;
            TotalPower = info.TotalPower;
        }

    }

    public class OtherUserModelInfo : IDisposable
    {
        /// <summary>
        /// DateTime.MinValue makes the first Request always go to the network. The field is
        /// advanced only after a completed fetch.
        /// </summary>
        DateTime timeCanBeRequested = DateTime.MinValue;
        
        public OtherUserModelInfo() { 
        }

        /// <summary>
        /// Raised after every Request outcome, whether answered from the snapshot or fetched, and
        /// whenever Refresh is called.
        /// </summary>
        public event Action<OtherUserModelInfo> OnChange;

        /// <summary>
        /// Stays null until the first completed fetch. Each fetch assigns a new object rather than
        /// mutating the old one.
        /// </summary>
        public OneUserInfoModel UserInfo { get; private set; }

        public List<OneUserCharacterInfoModel> CharacterInfos { get; private set; }

		public void Dispose() {
            OnChange = null;
		}
        public void Refresh() {
            if (OnChange != null) OnChange(this);
        }

        /// <summary>
        /// The cooldown is not keyed by user_id, so inside the window a request for any id returns
        /// the snapshot already held. The order is always OnComplete first, then OnChange.
        /// </summary>
        public void Request(int user_id, Action<OtherUserModelInfo> OnComplete) {
            // Compares against local DateTime.Now, the same clock used to set the deadline.
            if (timeCanBeRequested > DateTime.Now) {
                if (OnComplete != null) {
                    OnComplete(this);
                }
                this.Refresh();
                return;
            }
            var api = NetworkManager.GetInstance().Web.Interface;
            var task = api.GetOtherUserInfoAsync(user_id).OnComplete(
                t => {
                    // When IsCompleted is false, the handler returns at once: the cooldown and the
                    // snapshot are left unchanged, and neither callback runs.
                    if (!t.IsCompleted) return;
                    timeCanBeRequested = DateTime.Now;
                    // For example, if UT_OtherUserInfo were 30 seconds, any Request made within
                    // the next 30 seconds would be answered from this snapshot.
                    timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_OtherUserInfo);
                    // The cooldown is set before the models are rebuilt.
                    UpdateInfo(t.Result.OtherUserInfo, t.Result.OtherUserCharacterInfos);
                    CommunicationWaiting.CloseWnd();
                    if (OnComplete != null) {
                        OnComplete(this);
                    }
                    this.Refresh();
                }
            );
            // The task is started before the waiting window opens. The completion handler is what
            // closes that window.
            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// Builds a fresh UserInfo and CharacterInfos list, so callers still holding the previous
        /// objects keep the old data. The character list keeps the order in which the server sent
        /// the entries.
        /// </summary>
        private void UpdateInfo(OtherUserInfo user_info, List<OtherUserCharacterInfo>  character_infos) {
            this.UserInfo = new OneUserInfoModel();
            this.CharacterInfos = new List<OneUserCharacterInfoModel>();
            UserInfo.UpdateInfo(user_info);
            foreach (var character_info in character_infos) {
                var model = new OneUserCharacterInfoModel();
                model.UpdateInfo(character_info);
                CharacterInfos.Add(model);
            }
        }

    }

}
