/*
 * Holds one member record read from LitJson data and prints it back as JSON-style text. Create
 * copies each known key from a JsonData object into the matching property. When a key is missing,
 * an int property keeps its default, while the nullable values and the job code list are set to
 * null. CreateList runs Create over each element of a JsonData array by index. ToString writes the
 * same key names that Create reads, in field order, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LitJson;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Plain data holder. Each private field backs one public property with an unchecked get and
    /// set, so any value, including a negative number or a null Name, is stored as given.
    /// </summary>
    [System.Serializable]
	public class MemberInfo
	{
		private int id;
		private int guildPost;
		private string name;
		/// <summary>
		/// The selected and leader character values are nullable, so a record can carry no
		/// character. Create stores null when a key is missing, and ToString prints null for each
		/// of them.
		/// </summary>
		private int? selectedCharacterId;
		private int? selectedCharacterJobCode;
		private int? selectedCharacterLevel;
		private int? selectedCharacterPotential;
		private int? leaderCharacterId;
		private int? leaderCharacterJobCode;
		private int? leaderCharacterLevel;
		private int? leaderCharacterPotential;
		/// <summary>
		/// These appearance, equipment and ranking values are plain ints. The record does no range
		/// checks, and Create leaves each one at 0 when its key is missing.
		/// </summary>
		private int gender;
		private int hairstyle;
		private int haircolor;
		private int face;
		private int jobCode;
		private int equipHead;
		private int equipBody;
		private int equipAccessory1;
		private int equipAccessory2;
		private int angle;
		private int playState;
		private int avgLevel;
		/// <summary>
		/// Entries may themselves be null, and the whole list is null when Create found no jobCodes
		/// key.
		/// </summary>
		private List<int?> jobCodes;
		private int totalPower;
		private int weeklyContributionRanking;
		private int weeklyExperienceRanking;
		private int totalContributionRanking;
		private int guildQuestRanking;
		private int contribution;
		private int fame;
		private int lastAccessedAt;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public int GuildPost
		{
			get { return guildPost; }
			set { guildPost = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int? SelectedCharacterId
		{
			get { return selectedCharacterId; }
			set { selectedCharacterId = value; }
		}

		public int? SelectedCharacterJobCode
		{
			get { return selectedCharacterJobCode; }
			set { selectedCharacterJobCode = value; }
		}

		public int? SelectedCharacterLevel
		{
			get { return selectedCharacterLevel; }
			set { selectedCharacterLevel = value; }
		}

		public int? SelectedCharacterPotential
		{
			get { return selectedCharacterPotential; }
			set { selectedCharacterPotential = value; }
		}

		public int? LeaderCharacterId
		{
			get { return leaderCharacterId; }
			set { leaderCharacterId = value; }
		}

		public int? LeaderCharacterJobCode
		{
			get { return leaderCharacterJobCode; }
			set { leaderCharacterJobCode = value; }
		}

		public int? LeaderCharacterLevel
		{
			get { return leaderCharacterLevel; }
			set { leaderCharacterLevel = value; }
		}

		public int? LeaderCharacterPotential
		{
			get { return leaderCharacterPotential; }
			set { leaderCharacterPotential = value; }
		}

		public int Gender
		{
			get { return gender; }
			set { gender = value; }
		}

		public int Hairstyle
		{
			get { return hairstyle; }
			set { hairstyle = value; }
		}

		public int Haircolor
		{
			get { return haircolor; }
			set { haircolor = value; }
		}

		public int Face
		{
			get { return face; }
			set { face = value; }
		}

		public int JobCode
		{
			get { return jobCode; }
			set { jobCode = value; }
		}

		public int EquipHead
		{
			get { return equipHead; }
			set { equipHead = value; }
		}

		public int EquipBody
		{
			get { return equipBody; }
			set { equipBody = value; }
		}

		public int EquipAccessory1
		{
			get { return equipAccessory1; }
			set { equipAccessory1 = value; }
		}

		public int EquipAccessory2
		{
			get { return equipAccessory2; }
			set { equipAccessory2 = value; }
		}

		public int Angle
		{
			get { return angle; }
			set { angle = value; }
		}

		public int PlayState
		{
			get { return playState; }
			set { playState = value; }
		}

		public int AvgLevel
		{
			get { return avgLevel; }
			set { avgLevel = value; }
		}

		/// <summary>
		/// Returns the stored list itself, not a copy, so changes a caller makes to it also change
		/// this record and its ToString output.
		/// </summary>
		public List<int?> JobCodes
		{
			get { return jobCodes; }
			set { jobCodes = value; }
		}

		public int TotalPower
		{
			get { return totalPower; }
			set { totalPower = value; }
		}

		public int WeeklyContributionRanking
		{
			get { return weeklyContributionRanking; }
			set { weeklyContributionRanking = value; }
		}

		public int WeeklyExperienceRanking
		{
			get { return weeklyExperienceRanking; }
			set { weeklyExperienceRanking = value; }
		}

		public int TotalContributionRanking
		{
			get { return totalContributionRanking; }
			set { totalContributionRanking = value; }
		}

		public int GuildQuestRanking
		{
			get { return guildQuestRanking; }
			set { guildQuestRanking = value; }
		}

		public int Contribution
		{
			get { return contribution; }
			set { contribution = value; }
		}

		public int Fame
		{
			get { return fame; }
			set { fame = value; }
		}

		public int LastAccessedAt
		{
			get { return lastAccessedAt; }
			set { lastAccessedAt = value; }
		}

		/// <summary>
		/// Prints the record as JSON text in declared field order. Nullable values print the
		/// literal null. Name is written as an escaped JSON string, and a null Name prints as an
		/// empty string.
		/// </summary>
		public override string ToString()
		{
			// Builds each pair as a separate string and joins them with commas, so the comma after
			// the last array element only ends the initializer and never reaches the output. For
			// example, JobCodes holding 3, null, 5 prints as "jobCodes":[3,null,5], while a null
			// list prints "jobCodes":null.
			return "{" + string.Join(",", new string[]{
				"\"id\":" + Id.ToString(),
				"\"guildPost\":" + GuildPost.ToString(),
				"\"name\":" + new JsonData(Name ?? "").ToJson(),
				"\"selectedCharacterId\":" + (SelectedCharacterId.HasValue ? SelectedCharacterId.ToString() : "null"),
				"\"selectedCharacterJobCode\":" + (SelectedCharacterJobCode.HasValue ? SelectedCharacterJobCode.ToString() : "null"),
				"\"selectedCharacterLevel\":" + (SelectedCharacterLevel.HasValue ? SelectedCharacterLevel.ToString() : "null"),
				"\"selectedCharacterPotential\":" + (SelectedCharacterPotential.HasValue ? SelectedCharacterPotential.ToString() : "null"),
				"\"leaderCharacterId\":" + (LeaderCharacterId.HasValue ? LeaderCharacterId.ToString() : "null"),
				"\"leaderCharacterJobCode\":" + (LeaderCharacterJobCode.HasValue ? LeaderCharacterJobCode.ToString() : "null"),
				"\"leaderCharacterLevel\":" + (LeaderCharacterLevel.HasValue ? LeaderCharacterLevel.ToString() : "null"),
				"\"leaderCharacterPotential\":" + (LeaderCharacterPotential.HasValue ? LeaderCharacterPotential.ToString() : "null"),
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
				"\"playState\":" + PlayState.ToString(),
				"\"avgLevel\":" + AvgLevel.ToString(),
				"\"jobCodes\":" + (JobCodes == null ? "null" : "[" + string.Join(",", JobCodes.Select(i => !i.HasValue ? "null" : i.ToString()).ToArray()) + "]"),
				"\"totalPower\":" + TotalPower.ToString(),
				"\"weeklyContributionRanking\":" + WeeklyContributionRanking.ToString(),
				"\"weeklyExperienceRanking\":" + WeeklyExperienceRanking.ToString(),
				"\"totalContributionRanking\":" + TotalContributionRanking.ToString(),
				"\"guildQuestRanking\":" + GuildQuestRanking.ToString(),
				"\"contribution\":" + Contribution.ToString(),
				"\"fame\":" + Fame.ToString(),
				"\"lastAccessedAt\":" + LastAccessedAt.ToString(),
			}) + "}";
		}
	
		/// <summary>
		/// Returns null for null input; otherwise it starts from a fresh record and copies each key
		/// that is present. An input of {"id":7} yields Id 7, GuildPost 0, Name null and every
		/// nullable value null. A present value of the wrong JSON type fails in its cast rather
		/// than being skipped.
		/// </summary>
		public static MemberInfo Create(JsonData jsonData)
		{
			if (jsonData == null) return null;
			MemberInfo memberInfo = new MemberInfo();
			// Reused as the out target for every lookup, so it only holds the value for the key
			// just tested.
			JsonData tempJsonData;
			if (jsonData.TryGetValue("id", out tempJsonData))
			{
				memberInfo.Id = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("guildPost", out tempJsonData))
			{
				memberInfo.GuildPost = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("name", out tempJsonData))
			{
				// When the key is absent, Name stays null, which ToString later prints as an empty
				// string.
				memberInfo.Name = (string)tempJsonData;
			}
			// Nullable properties get an else branch that assigns null when the key is missing,
			// unlike the int properties, which just keep their default.
			if (jsonData.TryGetValue("selectedCharacterId", out tempJsonData))
			{
				memberInfo.SelectedCharacterId = (int?)tempJsonData;
			}
			else
			{
				memberInfo.SelectedCharacterId = null;
			}
			if (jsonData.TryGetValue("selectedCharacterJobCode", out tempJsonData))
			{
				memberInfo.SelectedCharacterJobCode = (int?)tempJsonData;
			}
			else
			{
				memberInfo.SelectedCharacterJobCode = null;
			}
			if (jsonData.TryGetValue("selectedCharacterLevel", out tempJsonData))
			{
				memberInfo.SelectedCharacterLevel = (int?)tempJsonData;
			}
			else
			{
				memberInfo.SelectedCharacterLevel = null;
			}
			if (jsonData.TryGetValue("selectedCharacterPotential", out tempJsonData))
			{
				memberInfo.SelectedCharacterPotential = (int?)tempJsonData;
			}
			else
			{
				memberInfo.SelectedCharacterPotential = null;
			}
			if (jsonData.TryGetValue("leaderCharacterId", out tempJsonData))
			{
				memberInfo.LeaderCharacterId = (int?)tempJsonData;
			}
			else
			{
				memberInfo.LeaderCharacterId = null;
			}
			if (jsonData.TryGetValue("leaderCharacterJobCode", out tempJsonData))
			{
				memberInfo.LeaderCharacterJobCode = (int?)tempJsonData;
			}
			else
			{
				memberInfo.LeaderCharacterJobCode = null;
			}
			if (jsonData.TryGetValue("leaderCharacterLevel", out tempJsonData))
			{
				memberInfo.LeaderCharacterLevel = (int?)tempJsonData;
			}
			else
			{
				memberInfo.LeaderCharacterLevel = null;
			}
			if (jsonData.TryGetValue("leaderCharacterPotential", out tempJsonData))
			{
				memberInfo.LeaderCharacterPotential = (int?)tempJsonData;
			}
			else
			{
				memberInfo.LeaderCharacterPotential = null;
			}
			if (jsonData.TryGetValue("gender", out tempJsonData))
			{
				memberInfo.Gender = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("hairstyle", out tempJsonData))
			{
				memberInfo.Hairstyle = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("haircolor", out tempJsonData))
			{
				memberInfo.Haircolor = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("face", out tempJsonData))
			{
				memberInfo.Face = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("jobCode", out tempJsonData))
			{
				memberInfo.JobCode = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("equipHead", out tempJsonData))
			{
				memberInfo.EquipHead = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("equipBody", out tempJsonData))
			{
				memberInfo.EquipBody = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("equipAccessory1", out tempJsonData))
			{
				memberInfo.EquipAccessory1 = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("equipAccessory2", out tempJsonData))
			{
				memberInfo.EquipAccessory2 = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("angle", out tempJsonData))
			{
				memberInfo.Angle = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("playState", out tempJsonData))
			{
				memberInfo.PlayState = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("avgLevel", out tempJsonData))
			{
				memberInfo.AvgLevel = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("jobCodes", out tempJsonData))
			{
				// The value is written back to JSON text and parsed again by JsonMapper to get a
				// typed list of nullable ints that is separate from the input JsonData.
				memberInfo.JobCodes = JsonMapper.ToObject<List<int?>>(tempJsonData.ToJson());
			}
			else
			{
				memberInfo.JobCodes = null;
			}
			if (jsonData.TryGetValue("totalPower", out tempJsonData))
			{
				memberInfo.TotalPower = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("weeklyContributionRanking", out tempJsonData))
			{
				memberInfo.WeeklyContributionRanking = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("weeklyExperienceRanking", out tempJsonData))
			{
				memberInfo.WeeklyExperienceRanking = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("totalContributionRanking", out tempJsonData))
			{
				memberInfo.TotalContributionRanking = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("guildQuestRanking", out tempJsonData))
			{
				memberInfo.GuildQuestRanking = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("contribution", out tempJsonData))
			{
				memberInfo.Contribution = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("fame", out tempJsonData))
			{
				memberInfo.Fame = (int)tempJsonData;
			}
			// Kept as the raw int from the JSON; no time conversion happens here.
			if (jsonData.TryGetValue("lastAccessedAt", out tempJsonData))
			{
				memberInfo.LastAccessedAt = (int)tempJsonData;
			}
			// Keys not tested above are ignored, so extra fields in the input do not affect the
			// result.
			return memberInfo;
		}

		/// <summary>
		/// Returns null for null input, and otherwise one entry per index from 0 to Count - 1,
		/// built by Create in order. An empty array gives an empty list, not null. An element that
		/// reaches Create as null adds a null entry, so the list length always equals
		/// jsonData.Count.
		/// </summary>
		public static List<MemberInfo> CreateList(JsonData jsonData)
		{
			if (jsonData == null) return null;
			List<MemberInfo> memberInfoList = new List<MemberInfo>();
			for (int i = 0; i < jsonData.Count; ++i)
			{
				memberInfoList.Add(Create(jsonData[i]));
			}
			return memberInfoList;
		}
	}
}
