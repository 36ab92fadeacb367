/*
 * Builds an OtherUserInfo from one JSON object holding a user's identity, ranking, guild and
 * appearance values, and renders it back as a compact JSON-style string. Create probes each
 * camel-case key separately, so a missing key leaves its int at 0 or its string at null. ToString
 * emits the same keys in the same order, so its output can be parsed and passed back to Create.
 * The appearance and equipment keys have the same names as in OtherUserCharacterInfo. Unlike that
 * type, this one has no CreateList, so JSON arrays are not turned into lists of it here.
 */
using System;
using LitJson;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Field-based runtime serializers store the private f_ fields, so a backing field's name, not
    /// its property's name, is what gets serialized.
    /// </summary>
    [Serializable]
    public class OtherUserInfo
    {
        /// <summary>
        /// Id and UserId are separate members read from separate keys: "id" as an int and "userId"
        /// as a string. Create never derives one from the other.
        /// </summary>
        private int f_Id;
        
        public int Id
        {
            get { return f_Id; }
            set { f_Id = value; }
        }
        
        private string f_UserId;
        
        public string UserId
        {
            get { return f_UserId; }
            set { f_UserId = value; }
        }
        
        /// <summary>
        /// Holds the int read from "leaderCharacterId". Nothing in this type links it to any other
        /// member or object.
        /// </summary>
        private int f_LeaderCharacterId;
        
        public int LeaderCharacterId
        {
            get { return f_LeaderCharacterId; }
            set { f_LeaderCharacterId = value; }
        }
        
        private string f_Name;
        
        public string Name
        {
            get { return f_Name; }
            set { f_Name = value; }
        }
        
        private int f_StateId;
        
        public int StateId
        {
            get { return f_StateId; }
            set { f_StateId = value; }
        }
        
        /// <summary>
        /// Ranking and Rank are different members with different keys, "ranking" and "rank".
        /// Renaming either key in ToString but not in Create, or the other way round, breaks the
        /// round trip.
        /// </summary>
        private int f_Ranking;
        
        public int Ranking
        {
            get { return f_Ranking; }
            set { f_Ranking = value; }
        }
        
        private int f_Rank;
        
        public int Rank
        {
            get { return f_Rank; }
            set { f_Rank = value; }
        }
        
        private int f_Fame;
        
        public int Fame
        {
            get { return f_Fame; }
            set { f_Fame = value; }
        }
        
        /// <summary>
        /// Like every numeric member here, this is a 32-bit int read with the int cast.
        /// </summary>
        private int f_TotalExp;
        
        public int TotalExp
        {
            get { return f_TotalExp; }
            set { f_TotalExp = value; }
        }
        
        private int f_TotalPower;
        
        public int TotalPower
        {
            get { return f_TotalPower; }
            set { f_TotalPower = value; }
        }
        
        private int f_GuildId;
        
        public int GuildId
        {
            get { return f_GuildId; }
            set { f_GuildId = value; }
        }
        
        private string f_GuildName;
        
        public string GuildName
        {
            get { return f_GuildName; }
            set { f_GuildName = value; }
        }
        
        private int f_GuildPost;
        
        public int GuildPost
        {
            get { return f_GuildPost; }
            set { f_GuildPost = value; }
        }
        
        private int f_GuildJoinedState;
        
        public int GuildJoinedState
        {
            get { return f_GuildJoinedState; }
            set { f_GuildJoinedState = value; }
        }
        
        /// <summary>
        /// This is stored as an int like the counters around it. Create casts it the same way, and
        /// ToString writes its plain decimal value.
        /// </summary>
        private int f_GuildJoinedAt;
        
        public int GuildJoinedAt
        {
            get { return f_GuildJoinedAt; }
            set { f_GuildJoinedAt = value; }
        }
        
        private int f_MasterAllianceCode;
        
        public int MasterAllianceCode
        {
            get { return f_MasterAllianceCode; }
            set { f_MasterAllianceCode = value; }
        }
        
        private int f_PlayState;
        
        public int PlayState
        {
            get { return f_PlayState; }
            set { f_PlayState = value; }
        }
        
        private int f_Contribution;
        
        public int Contribution
        {
            get { return f_Contribution; }
            set { f_Contribution = value; }
        }
        
        /// <summary>
        /// From Gender to EquipAccessory2, the members use the same JSON keys as
        /// OtherUserCharacterInfo, so the same key text is parsed the same way in both types.
        /// </summary>
        private int f_Gender;
        
        public int Gender
        {
            get { return f_Gender; }
            set { f_Gender = value; }
        }
        
        private int f_Hairstyle;
        
        public int Hairstyle
        {
            get { return f_Hairstyle; }
            set { f_Hairstyle = value; }
        }
        
        private int f_Haircolor;
        
        public int Haircolor
        {
            get { return f_Haircolor; }
            set { f_Haircolor = value; }
        }
        
        private int f_Face;
        
        public int Face
        {
            get { return f_Face; }
            set { f_Face = value; }
        }
        
        private int f_JobCode;
        
        public int JobCode
        {
            get { return f_JobCode; }
            set { f_JobCode = value; }
        }
        
        private int f_EquipHead;
        
        public int EquipHead
        {
            get { return f_EquipHead; }
            set { f_EquipHead = value; }
        }
        
        private int f_EquipBody;
        
        public int EquipBody
        {
            get { return f_EquipBody; }
            set { f_EquipBody = value; }
        }
        
        private int f_EquipAccessory1;
        
        public int EquipAccessory1
        {
            get { return f_EquipAccessory1; }
            set { f_EquipAccessory1 = value; }
        }
        
        private int f_EquipAccessory2;
        
        public int EquipAccessory2
        {
            get { return f_EquipAccessory2; }
            set { f_EquipAccessory2 = value; }
        }
        
        /// <summary>
        /// Holds the int read from "angle", which ToString writes back unchanged; no range limit or
        /// wrapping is applied.
        /// </summary>
        private int f_Angle;
        
        public int Angle
        {
            get { return f_Angle; }
            set { f_Angle = value; }
        }
        
        /// <summary>
        /// This is the last key both written and read. A new member has to be added to both
        /// ToString and Create to keep the two in step.
        /// </summary>
        private int f_LastAccessedAt;
        
        public int LastAccessedAt
        {
            get { return f_LastAccessedAt; }
            set { f_LastAccessedAt = value; }
        }
        
        /// <summary>
        /// Produces the same keys Create reads. The three string fields, UserId, Name and
        /// GuildName, are quoted and escaped, so quotes or backslashes in them keep the JSON valid.
        /// A null in any of them prints as an empty string, so the output cannot be told apart from
        /// a real empty value.
        /// </summary>
        public override string ToString()
        {
            // The array order sets the output order, which follows the order Create reads in. Each
            // int is written in decimal through ToString(), so an Id of 12 gives "id":12.
            string[] elements = new string[]
            {
                "\"id\":" + Id.ToString(),
                "\"userId\":" + new JsonData(UserId ?? "").ToJson(),
                "\"leaderCharacterId\":" + LeaderCharacterId.ToString(),
                "\"name\":" + new JsonData(Name ?? "").ToJson(),
                "\"stateId\":" + StateId.ToString(),
                "\"ranking\":" + Ranking.ToString(),
                "\"rank\":" + Rank.ToString(),
                "\"fame\":" + Fame.ToString(),
                "\"totalExp\":" + TotalExp.ToString(),
                "\"totalPower\":" + TotalPower.ToString(),
                "\"guildId\":" + GuildId.ToString(),
                "\"guildName\":" + new JsonData(GuildName ?? "").ToJson(),
                "\"guildPost\":" + GuildPost.ToString(),
                "\"guildJoinedState\":" + GuildJoinedState.ToString(),
                "\"guildJoinedAt\":" + GuildJoinedAt.ToString(),
                "\"masterAllianceCode\":" + MasterAllianceCode.ToString(),
                "\"playState\":" + PlayState.ToString(),
                "\"contribution\":" + Contribution.ToString(),
                "\"gender\":" + Gender.ToString(),
                "\"hairstyle\":" + Hairstyle.ToString(),
                "\"haircolor\":" + Haircolor.ToString(),
                "\"face\":" + Face.ToString(),
                "\"jobCode\":" + JobCode.ToString(),
                "\"equipHead\":" + EquipHead.ToString(),
                "\"equipBody\":" + EquipBody.ToString(),
                "\"equipAccessory1\":" + EquipAccessory1.ToString(),
                "\"equipAccessory2\":" + EquipAccessory2.ToString(),
                "\"angle\":" + Angle.ToString(),
                "\"lastAccessedAt\":" + LastAccessedAt.ToString()
            };
            // The comma-joined pairs are wrapped in braces with no spaces and no trailing comma. A
            // new instance starts {"id":0,"userId":"","leaderCharacterId":0 and carries on the
            // same way.
            return "{" + string.Join(",", elements) + "}";
        }
        
        /// <summary>
        /// Reads one JSON object into a new instance, ignoring extra keys and leaving defaults for
        /// missing ones. For example, {"userId":"u1","guildId":4} gives UserId "u1" and GuildId 4,
        /// leaves Name and GuildName null, and sets every other int to 0.
        /// </summary>
        public static OtherUserInfo Create(JsonData jsonData)
        {
            // Null input returns null, not an empty instance, so callers have to check the result
            // for null.
            if (jsonData == null)
            {
                return null;
            }
            
            // The new instance starts with all ints at 0 and all strings at null. Each block below
            // fills one member only when TryGetValue finds its key.
            OtherUserInfo instance = new OtherUserInfo();
            
            JsonData jsonDataId;
            if (jsonData.TryGetValue("id", out jsonDataId))
            {
                instance.Id = (int)jsonDataId;
            }
            
            JsonData jsonDataUserId;
            if (jsonData.TryGetValue("userId", out jsonDataUserId))
            {
                // This is one of three string casts in Create, along with those for "name" and
                // "guildName"; every other key uses the int cast.
                instance.UserId = (string)jsonDataUserId;
            }
            
            JsonData jsonDataLeaderCharacterId;
            if (jsonData.TryGetValue("leaderCharacterId", out jsonDataLeaderCharacterId))
            {
                instance.LeaderCharacterId = (int)jsonDataLeaderCharacterId;
            }
            
            JsonData jsonDataName;
            if (jsonData.TryGetValue("name", out jsonDataName))
            {
                instance.Name = (string)jsonDataName;
            }
            
            JsonData jsonDataStateId;
            if (jsonData.TryGetValue("stateId", out jsonDataStateId))
            {
                instance.StateId = (int)jsonDataStateId;
            }
            
            JsonData jsonDataRanking;
            if (jsonData.TryGetValue("ranking", out jsonDataRanking))
            {
                instance.Ranking = (int)jsonDataRanking;
            }
            
            JsonData jsonDataRank;
            if (jsonData.TryGetValue("rank", out jsonDataRank))
            {
                instance.Rank = (int)jsonDataRank;
            }
            
            JsonData jsonDataFame;
            if (jsonData.TryGetValue("fame", out jsonDataFame))
            {
                instance.Fame = (int)jsonDataFame;
            }
            
            JsonData jsonDataTotalExp;
            if (jsonData.TryGetValue("totalExp", out jsonDataTotalExp))
            {
                instance.TotalExp = (int)jsonDataTotalExp;
            }
            
            JsonData jsonDataTotalPower;
            if (jsonData.TryGetValue("totalPower", out jsonDataTotalPower))
            {
                instance.TotalPower = (int)jsonDataTotalPower;
            }
            
            JsonData jsonDataGuildId;
            if (jsonData.TryGetValue("guildId", out jsonDataGuildId))
            {
                instance.GuildId = (int)jsonDataGuildId;
            }
            
            JsonData jsonDataGuildName;
            if (jsonData.TryGetValue("guildName", out jsonDataGuildName))
            {
                // This is read independently of "guildId", so one can be filled while the other
                // keeps its default; nothing here checks the two against each other.
                instance.GuildName = (string)jsonDataGuildName;
            }
            
            JsonData jsonDataGuildPost;
            if (jsonData.TryGetValue("guildPost", out jsonDataGuildPost))
            {
                instance.GuildPost = (int)jsonDataGuildPost;
            }
            
            JsonData jsonDataGuildJoinedState;
            if (jsonData.TryGetValue("guildJoinedState", out jsonDataGuildJoinedState))
            {
                instance.GuildJoinedState = (int)jsonDataGuildJoinedState;
            }
            
            JsonData jsonDataGuildJoinedAt;
            if (jsonData.TryGetValue("guildJoinedAt", out jsonDataGuildJoinedAt))
            {
                instance.GuildJoinedAt = (int)jsonDataGuildJoinedAt;
            }
            
            JsonData jsonDataMasterAllianceCode;
            if (jsonData.TryGetValue("masterAllianceCode", out jsonDataMasterAllianceCode))
            {
                instance.MasterAllianceCode = (int)jsonDataMasterAllianceCode;
            }
            
            JsonData jsonDataPlayState;
            if (jsonData.TryGetValue("playState", out jsonDataPlayState))
            {
                instance.PlayState = (int)jsonDataPlayState;
            }
            
            JsonData jsonDataContribution;
            if (jsonData.TryGetValue("contribution", out jsonDataContribution))
            {
                instance.Contribution = (int)jsonDataContribution;
            }
            
            JsonData jsonDataGender;
            if (jsonData.TryGetValue("gender", out jsonDataGender))
            {
                instance.Gender = (int)jsonDataGender;
            }
            
            JsonData jsonDataHairstyle;
            if (jsonData.TryGetValue("hairstyle", out jsonDataHairstyle))
            {
                instance.Hairstyle = (int)jsonDataHairstyle;
            }
            
            JsonData jsonDataHaircolor;
            if (jsonData.TryGetValue("haircolor", out jsonDataHaircolor))
            {
                instance.Haircolor = (int)jsonDataHaircolor;
            }
            
            JsonData jsonDataFace;
            if (jsonData.TryGetValue("face", out jsonDataFace))
            {
                instance.Face = (int)jsonDataFace;
            }
            
            JsonData jsonDataJobCode;
            if (jsonData.TryGetValue("jobCode", out jsonDataJobCode))
            {
                instance.JobCode = (int)jsonDataJobCode;
            }
            
            JsonData jsonDataEquipHead;
            if (jsonData.TryGetValue("equipHead", out jsonDataEquipHead))
            {
                instance.EquipHead = (int)jsonDataEquipHead;
            }
            
            JsonData jsonDataEquipBody;
            if (jsonData.TryGetValue("equipBody", out jsonDataEquipBody))
            {
                instance.EquipBody = (int)jsonDataEquipBody;
            }
            
            JsonData jsonDataEquipAccessory1;
            if (jsonData.TryGetValue("equipAccessory1", out jsonDataEquipAccessory1))
            {
                instance.EquipAccessory1 = (int)jsonDataEquipAccessory1;
            }
            
            JsonData jsonDataEquipAccessory2;
            if (jsonData.TryGetValue("equipAccessory2", out jsonDataEquipAccessory2))
            {
                instance.EquipAccessory2 = (int)jsonDataEquipAccessory2;
            }
            
            JsonData jsonDataAngle;
            if (jsonData.TryGetValue("angle", out jsonDataAngle))
            {
                instance.Angle = (int)jsonDataAngle;
            }
            
            JsonData jsonDataLastAccessedAt;
            if (jsonData.TryGetValue("lastAccessedAt", out jsonDataLastAccessedAt))
            {
                instance.LastAccessedAt = (int)jsonDataLastAccessedAt;
            }
            
            // The instance is returned even for an empty object {}, which gives a non-null
            // instance with every member at its default.
            return instance;
        }
        
    }
}
