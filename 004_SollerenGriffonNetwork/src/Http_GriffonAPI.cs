/*
 * Holds guild records and guild ranking rows and converts them from and to JSON. Each class's
 * static Create reads a LitJson JsonData object key by key with TryGetValue and casts each found
 * value into the matching property. CreateList sends every element of a JSON array through Create.
 * ToString writes the same key names back out, so adding a field means touching the field, the
 * property, Create and ToString together. Neither class shares state with the other, and every
 * property is a plain public get/set with no checks.
 */
namespace Solleren.Griffon.Network
{
    using System;

    /// <summary>
    /// Mutable record of one guild. Create builds a fresh instance, so any key the JSON lacks
    /// leaves its field at the CLR default. The Serializable attribute covers the private fields,
    /// all of which are ints, bools, strings, nullable ints or a list of nullable ints.
    /// </summary>
    [Serializable]
    public class GuildInfo
    {
        /// <summary>
        /// The plain int fields from here start at 0, and Create leaves them at 0 when their key is
        /// missing, so a 0 here can mean either a real zero or an absent key.
        /// </summary>
        private int id;
        /// <summary>
        /// Starts null when the JSON has no "name" key. ToString writes null as "", so printing and
        /// re-parsing turns a missing name into an empty one.
        /// </summary>
        private string name;
        private string description;
        private int masterId;
        private int rank;
        private int state;
        private int avgLevel;
        private int population;
        private int maxPopulation;
        /// <summary>
        /// Defaults to false when the key is missing, which reads the same as an explicit false.
        /// </summary>
        private bool canAutoJoin;
        private int todayExperience;
        private int todayRanking;
        private int todayGames;
        private int todayWins;
        private int todayLosses;
        private int totalExperience;
        private int totalRanking;
        private int totalGames;
        private int totalWins;
        private int totalLosses;
        private int contribution;
        /// <summary>
        /// Entries are nullable so that nulls inside the JSON array stay null instead of turning
        /// into 0. The whole list is null when the key is missing.
        /// </summary>
        private System.Collections.Generic.List<int?> contributionGraph;
        private int enqueteAge;
        private int enqueteStyle;
        private int enqueteTime;
        private int masterAllianceCode;
        /// <summary>
        /// The nullable fields from here keep "absent" apart from 0. Create sets them to null when
        /// the key is missing, and ToString writes them as the bare word null.
        /// </summary>
        private int? mergerApplicationFrom;
        private int? mergerApplicationTo;
        /// <summary>
        /// Create resets this to null when the key is missing. ToString still prints that null as
        /// "".
        /// </summary>
        private string comment;
        private int? expiredAt;
        /// <summary>
        /// Plain bool, so a missing "available" key leaves it false.
        /// </summary>
        private bool available;
        /// <summary>
        /// Unlike the today/total counters, the guild battle counters are nullable, so a guild with
        /// no such data shows null rather than 0.
        /// </summary>
        private int? guildBattleGames;
        private int? guildBattleWins;
        private int? guildBattleLosses;
        private int? guildBattlePoint;
        private int? guildBattleRanking;

        /// <summary>
        /// Builds JSON-like text by joining "key":value pairs with commas inside braces. String
        /// fields are written as JSON strings escaped by LitJson, so a name containing a quote or
        /// backslash yields text a JSON parser reads. A null string prints as "". Booleans are written as
        /// lowercase true/false, since bool.ToString would give "True"/"False". Nullable fields
        /// print the bare word null when they have no value.
        /// </summary>
        public override string ToString()
        {
            // Example: with canAutoJoin true, mergerApplicationFrom empty and contributionGraph
            // {10, null, 7}, the parts read "canAutoJoin":true, "mergerApplicationFrom":null and
            // "contributionGraph":[10,null,7]. The graph is built by mapping each entry to "null"
            // or its number and joining with commas inside brackets. The order of keys in the
            // output is fixed by this array, not by the JSON that was read.
            return ("{" + string.Join(",", new string[] { "\"id\":" + this.id.ToString(), "\"name\":" + new LitJson.JsonData(this.name ?? "").ToJson(), "\"description\":" + new LitJson.JsonData(this.description ?? "").ToJson(), "\"masterId\":" + this.masterId.ToString(), "\"rank\":" + this.rank.ToString(), "\"state\":" + this.state.ToString(), "\"avgLevel\":" + this.avgLevel.ToString(), "\"population\":" + this.population.ToString(), "\"maxPopulation\":" + this.maxPopulation.ToString(), "\"canAutoJoin\":" + (!this.canAutoJoin ? "false" : "true"), "\"todayExperience\":" + this.todayExperience.ToString(), "\"todayRanking\":" + this.todayRanking.ToString(), "\"todayGames\":" + this.todayGames.ToString(), "\"todayWins\":" + this.todayWins.ToString(), "\"todayLosses\":" + this.todayLosses.ToString(), "\"totalExperience\":" + this.totalExperience.ToString(), "\"totalRanking\":" + this.totalRanking.ToString(), "\"totalGames\":" + this.totalGames.ToString(), "\"totalWins\":" + this.totalWins.ToString(), "\"totalLosses\":" + this.totalLosses.ToString(), "\"contribution\":" + this.contribution.ToString(), "\"contributionGraph\":[" + string.Join(",", System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Select<int?, string>(this.ContributionGraph, (Func<int?, string>) (i => !i.HasValue ? "null" : i.ToString())))) + "]", "\"enqueteAge\":" + this.enqueteAge.ToString(), "\"enqueteStyle\":" + this.enqueteStyle.ToString(), "\"enqueteTime\":" + this.enqueteTime.ToString(), "\"masterAllianceCode\":" + this.masterAllianceCode.ToString(), "\"mergerApplicationFrom\":" + (!this.mergerApplicationFrom.HasValue ? "null" : this.mergerApplicationFrom.ToString()), "\"mergerApplicationTo\":" + (!this.mergerApplicationTo.HasValue ? "null" : this.mergerApplicationTo.ToString()), "\"comment\":" + new LitJson.JsonData(this.comment ?? "").ToJson(), "\"expiredAt\":" + (!this.expiredAt.HasValue ? "null" : this.expiredAt.ToString()), "\"available\":" + (!this.available ? "false" : "true"), "\"guildBattleGames\":" + (!this.guildBattleGames.HasValue ? "null" : this.guildBattleGames.ToString()), "\"guildBattleWins\":" + (!this.guildBattleWins.HasValue ? "null" : this.guildBattleWins.ToString()), "\"guildBattleLosses\":" + (!this.guildBattleLosses.HasValue ? "null" : this.guildBattleLosses.ToString()), "\"guildBattlePoint\":" + (!this.guildBattlePoint.HasValue ? "null" : this.guildBattlePoint.ToString()), "\"guildBattleRanking\":" + (!this.guildBattleRanking.HasValue ? "null" : this.guildBattleRanking.ToString()) }) + "}");
        }

        /// <summary>
        /// Parses one guild object. Each known key is looked up independently, so keys may come in
        /// any order and unknown keys are ignored. A present key is converted with LitJson's
        /// explicit cast for the property's type.
        /// </summary>
        public static Solleren.Griffon.Network.GuildInfo Create(LitJson.JsonData jsonData)
        {
            // A null input gives a null result rather than an empty record. CreateList relies on
            // this to pass null elements through.
            if (jsonData == null)
            {
                return null;
            }
            // A fresh instance means every key the JSON omits keeps its default. Nothing carries
            // over from any earlier parse.
            Solleren.Griffon.Network.GuildInfo info = new Solleren.Griffon.Network.GuildInfo();
            // Reused for every lookup. Each TryGetValue overwrites it, so a value read in one
            // branch is never seen by the next.
            LitJson.JsonData data;
            if (jsonData.TryGetValue("id", out data))
            {
                // The explicit conversion expects the JSON value to hold an int. A string, a
                // fractional number or a boolean here makes LitJson throw, and that aborts the
                // whole Create with no partial result returned.
                info.Id = (int) data;
            }
            if (jsonData.TryGetValue("name", out data))
            {
                info.Name = (string) data;
            }
            if (jsonData.TryGetValue("description", out data))
            {
                info.Description = (string) data;
            }
            if (jsonData.TryGetValue("masterId", out data))
            {
                info.MasterId = (int) data;
            }
            if (jsonData.TryGetValue("rank", out data))
            {
                info.Rank = (int) data;
            }
            if (jsonData.TryGetValue("state", out data))
            {
                info.State = (int) data;
            }
            if (jsonData.TryGetValue("avgLevel", out data))
            {
                info.AvgLevel = (int) data;
            }
            if (jsonData.TryGetValue("population", out data))
            {
                info.Population = (int) data;
            }
            if (jsonData.TryGetValue("maxPopulation", out data))
            {
                info.MaxPopulation = (int) data;
            }
            if (jsonData.TryGetValue("canAutoJoin", out data))
            {
                // Needs a real JSON boolean. A 0/1 number or a "true" string does not convert.
                info.CanAutoJoin = (bool) data;
            }
            if (jsonData.TryGetValue("todayExperience", out data))
            {
                info.TodayExperience = (int) data;
            }
            if (jsonData.TryGetValue("todayRanking", out data))
            {
                info.TodayRanking = (int) data;
            }
            if (jsonData.TryGetValue("todayGames", out data))
            {
                info.TodayGames = (int) data;
            }
            if (jsonData.TryGetValue("todayWins", out data))
            {
                info.TodayWins = (int) data;
            }
            if (jsonData.TryGetValue("todayLosses", out data))
            {
                info.TodayLosses = (int) data;
            }
            if (jsonData.TryGetValue("totalExperience", out data))
            {
                info.TotalExperience = (int) data;
            }
            if (jsonData.TryGetValue("totalRanking", out data))
            {
                info.TotalRanking = (int) data;
            }
            if (jsonData.TryGetValue("totalGames", out data))
            {
                info.TotalGames = (int) data;
            }
            if (jsonData.TryGetValue("totalWins", out data))
            {
                info.TotalWins = (int) data;
            }
            if (jsonData.TryGetValue("totalLosses", out data))
            {
                info.TotalLosses = (int) data;
            }
            if (jsonData.TryGetValue("contribution", out data))
            {
                info.Contribution = (int) data;
            }
            if (jsonData.TryGetValue("contributionGraph", out data))
            {
                // The array is converted by writing this node back to JSON text and mapping that
                // text into List<int?>, because a plain cast cannot produce a list. Example:
                // [10,null,7] becomes a three-entry list with a null in the middle.
                info.ContributionGraph = LitJson.JsonMapper.ToObject<System.Collections.Generic.List<int?>>(data.ToJson());
            }
            else
            {
                // Missing key gives a null list, not an empty one.
                info.ContributionGraph = null;
            }
            if (jsonData.TryGetValue("enqueteAge", out data))
            {
                info.EnqueteAge = (int) data;
            }
            if (jsonData.TryGetValue("enqueteStyle", out data))
            {
                info.EnqueteStyle = (int) data;
            }
            if (jsonData.TryGetValue("enqueteTime", out data))
            {
                info.EnqueteTime = (int) data;
            }
            if (jsonData.TryGetValue("masterAllianceCode", out data))
            {
                info.MasterAllianceCode = (int) data;
            }
            if (jsonData.TryGetValue("mergerApplicationFrom", out data))
            {
                // The cast into int? is used for the nullable fields from here on. Every one of
                // them has an else branch that sets null.
                info.MergerApplicationFrom = (int?) data;
            }
            else
            {
                // Explicitly null even though a new instance already holds null, which keeps this
                // branch in step with the other nullable fields.
                info.MergerApplicationFrom = null;
            }
            if (jsonData.TryGetValue("mergerApplicationTo", out data))
            {
                info.MergerApplicationTo = (int?) data;
            }
            else
            {
                info.MergerApplicationTo = null;
            }
            if (jsonData.TryGetValue("comment", out data))
            {
                // A string cast, like name and description, but this field alone among the strings
                // gets an explicit null when missing.
                info.Comment = (string) data;
            }
            else
            {
                info.Comment = null;
            }
            if (jsonData.TryGetValue("expiredAt", out data))
            {
                info.ExpiredAt = (int?) data;
            }
            else
            {
                info.ExpiredAt = null;
            }
            if (jsonData.TryGetValue("available", out data))
            {
                // Read as a plain bool with no else branch, so a missing key leaves false.
                info.Available = (bool) data;
            }
            if (jsonData.TryGetValue("guildBattleGames", out data))
            {
                info.GuildBattleGames = (int?) data;
            }
            else
            {
                info.GuildBattleGames = null;
            }
            if (jsonData.TryGetValue("guildBattleWins", out data))
            {
                info.GuildBattleWins = (int?) data;
            }
            else
            {
                info.GuildBattleWins = null;
            }
            if (jsonData.TryGetValue("guildBattleLosses", out data))
            {
                info.GuildBattleLosses = (int?) data;
            }
            else
            {
                info.GuildBattleLosses = null;
            }
            if (jsonData.TryGetValue("guildBattlePoint", out data))
            {
                info.GuildBattlePoint = (int?) data;
            }
            else
            {
                info.GuildBattlePoint = null;
            }
            if (jsonData.TryGetValue("guildBattleRanking", out data))
            {
                info.GuildBattleRanking = (int?) data;
            }
            else
            {
                info.GuildBattleRanking = null;
            }
            // The object is returned even if no known key was found, giving a record of defaults
            // and nulls.
            return info;
        }

        /// <summary>
        /// Converts a JSON array of guild objects, preserving element order. A null input returns
        /// null, while an empty array returns an empty list.
        /// </summary>
        public static System.Collections.Generic.List<Solleren.Griffon.Network.GuildInfo> CreateList(LitJson.JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
            System.Collections.Generic.List<Solleren.Griffon.Network.GuildInfo> list = new System.Collections.Generic.List<Solleren.Griffon.Network.GuildInfo>();
            // Walks by index up to Count, so the result has exactly as many entries as the array.
            for (int i = 0; i < jsonData.Count; i++)
            {
                // If an element reads as null, Create returns null and that null is added. Callers
                // iterating the list must allow null entries.
                list.Add(Create(jsonData[i]));
            }
            return list;
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public int MasterId
        {
            get
            {
                return this.masterId;
            }
            set
            {
                this.masterId = value;
            }
        }

        public int Rank
        {
            get
            {
                return this.rank;
            }
            set
            {
                this.rank = value;
            }
        }

        public int State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        public int AvgLevel
        {
            get
            {
                return this.avgLevel;
            }
            set
            {
                this.avgLevel = value;
            }
        }

        public int Population
        {
            get
            {
                return this.population;
            }
            set
            {
                this.population = value;
            }
        }

        public int MaxPopulation
        {
            get
            {
                return this.maxPopulation;
            }
            set
            {
                this.maxPopulation = value;
            }
        }

        public bool CanAutoJoin
        {
            get
            {
                return this.canAutoJoin;
            }
            set
            {
                this.canAutoJoin = value;
            }
        }

        public int TodayExperience
        {
            get
            {
                return this.todayExperience;
            }
            set
            {
                this.todayExperience = value;
            }
        }

        public int TodayRanking
        {
            get
            {
                return this.todayRanking;
            }
            set
            {
                this.todayRanking = value;
            }
        }

        public int TodayGames
        {
            get
            {
                return this.todayGames;
            }
            set
            {
                this.todayGames = value;
            }
        }

        public int TodayWins
        {
            get
            {
                return this.todayWins;
            }
            set
            {
                this.todayWins = value;
            }
        }

        public int TodayLosses
        {
            get
            {
                return this.todayLosses;
            }
            set
            {
                this.todayLosses = value;
            }
        }

        public int TotalExperience
        {
            get
            {
                return this.totalExperience;
            }
            set
            {
                this.totalExperience = value;
            }
        }

        public int TotalRanking
        {
            get
            {
                return this.totalRanking;
            }
            set
            {
                this.totalRanking = value;
            }
        }

        public int TotalGames
        {
            get
            {
                return this.totalGames;
            }
            set
            {
                this.totalGames = value;
            }
        }

        public int TotalWins
        {
            get
            {
                return this.totalWins;
            }
            set
            {
                this.totalWins = value;
            }
        }

        public int TotalLosses
        {
            get
            {
                return this.totalLosses;
            }
            set
            {
                this.totalLosses = value;
            }
        }

        public int Contribution
        {
            get
            {
                return this.contribution;
            }
            set
            {
                this.contribution = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through the returned list show up in
        /// this object and in ToString.
        /// </summary>
        public System.Collections.Generic.List<int?> ContributionGraph
        {
            get
            {
                return this.contributionGraph;
            }
            set
            {
                this.contributionGraph = value;
            }
        }

        public int EnqueteAge
        {
            get
            {
                return this.enqueteAge;
            }
            set
            {
                this.enqueteAge = value;
            }
        }

        public int EnqueteStyle
        {
            get
            {
                return this.enqueteStyle;
            }
            set
            {
                this.enqueteStyle = value;
            }
        }

        public int EnqueteTime
        {
            get
            {
                return this.enqueteTime;
            }
            set
            {
                this.enqueteTime = value;
            }
        }

        public int MasterAllianceCode
        {
            get
            {
                return this.masterAllianceCode;
            }
            set
            {
                this.masterAllianceCode = value;
            }
        }

        /// <summary>
        /// Setting null here makes ToString print null for this key.
        /// </summary>
        public int? MergerApplicationFrom
        {
            get
            {
                return this.mergerApplicationFrom;
            }
            set
            {
                this.mergerApplicationFrom = value;
            }
        }

        public int? MergerApplicationTo
        {
            get
            {
                return this.mergerApplicationTo;
            }
            set
            {
                this.mergerApplicationTo = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// Nullable, so a record without an expiry keeps null rather than 0.
        /// </summary>
        public int? ExpiredAt
        {
            get
            {
                return this.expiredAt;
            }
            set
            {
                this.expiredAt = value;
            }
        }

        public bool Available
        {
            get
            {
                return this.available;
            }
            set
            {
                this.available = value;
            }
        }

        public int? GuildBattleGames
        {
            get
            {
                return this.guildBattleGames;
            }
            set
            {
                this.guildBattleGames = value;
            }
        }

        public int? GuildBattleWins
        {
            get
            {
                return this.guildBattleWins;
            }
            set
            {
                this.guildBattleWins = value;
            }
        }

        public int? GuildBattleLosses
        {
            get
            {
                return this.guildBattleLosses;
            }
            set
            {
                this.guildBattleLosses = value;
            }
        }

        public int? GuildBattlePoint
        {
            get
            {
                return this.guildBattlePoint;
            }
            set
            {
                this.guildBattlePoint = value;
            }
        }

        public int? GuildBattleRanking
        {
            get
            {
                return this.guildBattleRanking;
            }
            set
            {
                this.guildBattleRanking = value;
            }
        }
    }
}

namespace Solleren.Griffon.Network
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LitJson;

    /// <summary>
    /// Mutable row of a guild ranking list with six scalar fields, parsed and printed the same way
    /// as GuildInfo. No field is nullable, so every missing key collapses to 0, or to null for the
    /// name.
    /// </summary>
    [Serializable]
    public class GuildRankingInfo
    {
        /// <summary>
        /// Defaults to 0 when the JSON has no "guildId" key.
        /// </summary>
        private int guildId;
        private string name;
        private int ranking;
        /// <summary>
        /// Plain int like the rest. Create copies it as given, with no range check or sign
        /// handling.
        /// </summary>
        private int comparison;
        private int allianceCode;
        private int point;

        /// <summary>
        /// Same JSON-like format as GuildInfo.ToString: name is quoted and escaped, and a null
        /// name prints as "".
        /// </summary>
        public override string ToString()
        {
            // Example: guildId 5, name null, ranking 1, comparison -2, allianceCode 3, point 40
            // prints
            // {"guildId":5,"name":"","ranking":1,"comparison":-2,"allianceCode":3,"point":40}.
            return ("{" + string.Join(",", new string[] { "\"guildId\":" + this.guildId.ToString(), "\"name\":" + new LitJson.JsonData(this.name ?? "").ToJson(), "\"ranking\":" + this.ranking.ToString(), "\"comparison\":" + this.comparison.ToString(), "\"allianceCode\":" + this.allianceCode.ToString(), "\"point\":" + this.point.ToString() }) + "}");
        }

        /// <summary>
        /// Same key-by-key pattern as GuildInfo.Create. A present key with a value of the wrong
        /// JSON type makes the cast throw, and a missing key leaves the default.
        /// </summary>
        public static Solleren.Griffon.Network.GuildRankingInfo Create(LitJson.JsonData jsonData)
        {
            // Null input gives null, which CreateList passes on as a null list entry.
            if (jsonData == null)
            {
                return null;
            }
            // Fresh instance, so missing keys leave 0 or a null name.
            Solleren.Griffon.Network.GuildRankingInfo info = new Solleren.Griffon.Network.GuildRankingInfo();
            LitJson.JsonData data;
            if (jsonData.TryGetValue("guildId", out data))
            {
                info.GuildId = (int) data;
            }
            if (jsonData.TryGetValue("name", out data))
            {
                info.Name = (string) data;
            }
            if (jsonData.TryGetValue("ranking", out data))
            {
                info.Ranking = (int) data;
            }
            if (jsonData.TryGetValue("comparison", out data))
            {
                info.Comparison = (int) data;
            }
            if (jsonData.TryGetValue("allianceCode", out data))
            {
                info.AllianceCode = (int) data;
            }
            if (jsonData.TryGetValue("point", out data))
            {
                info.Point = (int) data;
            }
            // Returned even when no key matched, as a row of zeros.
            return info;
        }

        /// <summary>
        /// Maps each array element through Create in order. A null input returns null, and an empty
        /// array returns an empty list.
        /// </summary>
        public static List<Solleren.Griffon.Network.GuildRankingInfo> CreateList(LitJson.JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
            List<Solleren.Griffon.Network.GuildRankingInfo> list = new List<Solleren.Griffon.Network.GuildRankingInfo>();
            // Index loop up to Count, so the output has one entry per array element, nulls
            // included.
            for (int i = 0; i < jsonData.Count; i++)
            {
                list.Add(Create(jsonData[i]));
            }
            return list;
        }

        public int GuildId
        {
            get
            {
                return this.guildId;
            }
            set
            {
                this.guildId = value;
            }
        }

        /// <summary>
        /// No check on the setter. ToString escapes whatever is stored, including quotes and
        /// backslashes.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public int Ranking
        {
            get
            {
                return this.ranking;
            }
            set
            {
                this.ranking = value;
            }
        }

        public int Comparison
        {
            get
            {
                return this.comparison;
            }
            set
            {
                this.comparison = value;
            }
        }

        public int AllianceCode
        {
            get
            {
                return this.allianceCode;
            }
            set
            {
                this.allianceCode = value;
            }
        }

        /// <summary>
        /// Plain setter with no bounds. Create stores whatever int the "point" key holds, and
        /// leaves 0 when the key is missing.
        /// </summary>
        public int Point
        {
            get
            {
                return this.point;
            }
            set
            {
                this.point = value;
            }
        }
    }
}
