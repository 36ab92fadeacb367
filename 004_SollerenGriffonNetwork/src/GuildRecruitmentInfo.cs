/*
 * Holds one recruiting guild's listing as plain get/set properties and converts it to and from
 * LitJson data. Create reads a JsonData object key by key and sets only the properties whose key
 * is present, so absent keys keep their defaults of 0 or null. CreateList runs Create over each
 * element of a JSON array in order. ToString writes the same ten key names back out as JSON object
 * text.
 */
using System.Collections.Generic;
using LitJson;
using System.Linq;

namespace Solleren.Griffon.Network
{
	/// <summary>
    /// 募集ギルド情報
	/// </summary>
	[System.Serializable]
	public class GuildRecruitmentInfo
	{
        /// <summary>
        /// ギルドID
        /// </summary>
        private int id;
        public int Id
        {
            get { return id; }
            set { this.id = value; }
        }

        /// <summary>
        /// 名前
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { this.name = value; }
        }

        /// <summary>
        /// マスター名
        /// </summary>
        private string masterName;
        public string MasterName
        {
            get { return masterName; }
            set { this.masterName = value; }
        }

        /// <summary>
        /// 現在のランク
        /// </summary>
        private int rank;
        public int Rank
        {
            get { return rank; }
            set { this.rank = value; }
        }

        /// <summary>
        /// 現在の人数
        /// </summary>
        private int population;
        /// <summary>
        /// The setter stores any value as given; nothing in this class keeps Population within 0 to
        /// MaxPopulation.
        /// </summary>
        public int Population
        {
            get { return population; }
            set { this.population = value; }
        }

        /// <summary>
        /// 最大人数
        /// </summary>
        private int maxPopulation;
        public int MaxPopulation
        {
            get { return maxPopulation; }
            set { this.maxPopulation = value; }
        }

        /// <summary>
        /// マスターのアライアンスコード
        /// </summary>
        private int masterAllianceCode;
        public int MasterAllianceCode
        {
            get { return masterAllianceCode; }
            set { this.masterAllianceCode = value; }
        }

        /// <summary>
        /// 貢献度ランキング
        /// </summary>
        private int contributionRanking;
        public int ContributionRanking
        {
            get { return contributionRanking; }
            set { this.contributionRanking = value; }
        }

        /// <summary>
        /// Gexpランキング
        /// </summary>
        private int gexpRanking;
        public int GexpRanking
        {
            get { return gexpRanking; }
            set { this.gexpRanking = value; }
        }

        /// <summary>
        /// ギルド宣伝文
        /// </summary>
        private string comment;
        public string Comment
        {
            get { return comment; }
            set { this.comment = value; }
        }

        /// <summary>
        /// JSONを取得.
        /// </summary>
        public override string ToString()
        {
            // Builds the JSON text by hand. String fields are written as JSON strings escaped by
            // LitJson, so a quote, backslash or line break in Name, MasterName or Comment is written
            // as a JSON escape sequence. A null string field becomes "" rather than JSON null.
            string[] strs = new string[] {
                "\"id\":" + Id.ToString(),
                "\"name\":" + new JsonData(Name ?? "").ToJson(),
                "\"masterName\":" + new JsonData(MasterName ?? "").ToJson(),
                "\"rank\":" + Rank.ToString(),
                "\"population\":" + Population.ToString(),
                "\"maxPopulation\":" + MaxPopulation.ToString(),
                "\"masterAllianceCode\":" + MasterAllianceCode.ToString(),
                "\"contributionRanking\":" + ContributionRanking.ToString(),
                "\"gexpRanking\":" + GexpRanking.ToString(),
                "\"comment\":" + new JsonData(Comment ?? "").ToJson(),
            };
            // Keys always come out in the fixed order above, for example Id 5 and Name "A" give
            // text starting {"id":5,"name":"A", with no trailing comma because Join only puts
            // separators between entries.
            return "{" + string.Join(",", strs) + "}";
        }

       	/// <summary>
        /// JSONより生成
        /// </summary>
        public static GuildRecruitmentInfo Create(JsonData jsonData)
        {
            // A null input gives null instead of throwing, and CreateList passes the same
            // behaviour on for a null array.
            if (jsonData == null)
            {
                return null;
            }

            // Every field starts at its default, so a JSON object with none of the known keys
            // yields Id 0, all counts 0 and null strings.
            GuildRecruitmentInfo guidlRecruitmentInfo = new GuildRecruitmentInfo();

            JsonData idData;
            // Each key is optional; a missing "id" leaves Id at 0 rather than failing, so callers
            // cannot tell a missing id from a real 0.
            if (jsonData.TryGetValue("id", out idData))
            {
                // LitJson's explicit int cast throws when the value is not held as an int, for
                // example the string "5", a fractional number, or a number that was read as a long
                // because it does not fit in int.
                guidlRecruitmentInfo.Id = (int)idData;
            }

            JsonData nameData;
            if (jsonData.TryGetValue("name", out nameData))
            {
                // The string cast throws when the value is not a JSON string, so a number sent as
                // the name fails the whole Create call.
                guidlRecruitmentInfo.Name = (string)nameData;
            }

            JsonData masterNameData;
            if (jsonData.TryGetValue("masterName", out masterNameData))
            {
                guidlRecruitmentInfo.MasterName = (string)masterNameData;
            }

            JsonData rankData;
            if (jsonData.TryGetValue("rank", out rankData))
            {
                guidlRecruitmentInfo.Rank = (int)rankData;
            }

            JsonData populationData;
            if (jsonData.TryGetValue("population", out populationData))
            {
                guidlRecruitmentInfo.Population = (int)populationData;
            }
            
            JsonData maxPopulationData;
            if (jsonData.TryGetValue("maxPopulation", out maxPopulationData))
            {
                // MaxPopulation is read independently of Population, and no check is made that one
                // is at least the other.
                guidlRecruitmentInfo.MaxPopulation = (int)maxPopulationData;
            }
            
            JsonData masterAllianceCodeData;
            if (jsonData.TryGetValue("masterAllianceCode", out masterAllianceCodeData))
            {
                guidlRecruitmentInfo.MasterAllianceCode = (int)masterAllianceCodeData;
            }
            
            JsonData contributionRankingData;
            if (jsonData.TryGetValue("contributionRanking", out contributionRankingData))
            {
                guidlRecruitmentInfo.ContributionRanking = (int)contributionRankingData;
            }
            
            JsonData gexpRankingData;
            if (jsonData.TryGetValue("gexpRanking", out gexpRankingData))
            {
                guidlRecruitmentInfo.GexpRanking = (int)gexpRankingData;
            }
            JsonData commentData;
            if (jsonData.TryGetValue("comment", out commentData))
            {
                // Comment gets the same handling as Name, and any text is accepted unchanged,
                // including an empty string.
                guidlRecruitmentInfo.Comment = (string)commentData;
            }

            return guidlRecruitmentInfo;
        }

        /// <summary>
        /// JSONより指定リストの取得
        /// </summary>
        public static List<GuildRecruitmentInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
            List<GuildRecruitmentInfo> list = new List<GuildRecruitmentInfo>();
            // The input is expected to be an array indexed 0 to Count minus 1, and its order is
            // kept in the resulting list.
            for (int i = 0; i < jsonData.Count; i++)
            {
                // If an element is a null reference, Create returns null and a null entry is added
                // instead of being skipped.
                list.Add(GuildRecruitmentInfo.Create(jsonData[i]));
            }
            // An empty array gives an empty list, which differs from the null returned for a null
            // input.
            return list;
        }
    }

}
