/*
 * Holds one friend's profile as sent by the server: identity, stats for the selected and leader
 * characters, avatar appearance and equipment codes, play state, power, self-introduction,
 * friendship level, guild code, mercenary counts and last access. Create fills a new instance from
 * a LitJson object by looking up each key with TryGetValue and casting the value. CreateList runs
 * an array through Create. ToString writes the same key names back out as JSON object text. A key
 * missing from the input leaves its field at its default, and those defaults show up again in the
 * ToString output.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// Marks the class serializable, so serializers that honour the attribute can store its private
	/// fields.
	/// </summary>
	[System.Serializable]
	/// <summary>
	/// フレンド情報クラス
	/// </summary>
	public class FriendInfo
	{
        /// <summary>
        /// ID
        /// </summary>
        private int id;

        /// <summary>
        /// 名前
        /// </summary>
        private string name;

        /// <summary>
        /// 使用キャラクターID
        /// </summary>
        private int? selectedCharacterId;

        /// <summary>
        /// 使用キャラクター職業コード
        /// </summary>
        private int? selectedCharacterJobCode;

        /// <summary>
        /// 使用キャラクターレベル
        /// </summary>
        private int? selectedCharacterLevel;

        /// <summary>
        /// 使用キャラクターポテンシャル
        /// </summary>
        private int? selectedCharacterPotential;

        /// <summary>
        /// リーダーキャラクターID
        /// </summary>
        private int? leaderCharacterId;

        /// <summary>
        /// リーダーキャラクター職業コード
        /// </summary>
        private int? leaderCharacterJobCode;

        /// <summary>
        /// リーダーキャラクターレベル
        /// </summary>
        private int? leaderCharacterLevel;

        /// <summary>
        /// リーダーキャラクターポテンシャル
        /// </summary>
        private int? leaderCharacterPotential;

        /// <summary>
        /// 性別
        /// </summary>
        private int gender;

        /// <summary>
        /// 髪アイテムコード
        /// </summary>
        private int hairstyle;

        /// <summary>
        /// 髪色アイテムコード
        /// </summary>
        private int haircolor;

        /// <summary>
        /// 顔アイテムコード
        /// </summary>
        private int face;

        /// <summary>
        /// 職業コード
        /// </summary>
        private int jobCode;

        /// <summary>
        /// 装備（頭）アイテムコード
        /// </summary>
        private int equipHead;

        /// <summary>
        /// 装備（体）アイテムコード
        /// </summary>
        private int equipBody;

        /// <summary>
        /// 装備（アクセサリ1）アイテムコード
        /// </summary>
        private int equipAccessory1;

        /// <summary>
        /// 装備（アクセサリ2）アイテムコード
        /// </summary>
        private int equipAccessory2;

        /// <summary>
        /// 角度
        /// </summary>
        private int angle;

        /// <summary>
        /// プレイ状態
        /// </summary>
        private int playState;

        /// <summary>
        /// 総合戦力
        /// </summary>
        private int totalPower;

        /// <summary>
        /// 自己紹介
        /// </summary>
        private string comment;

        /// <summary>
        /// 仲良し度
        /// </summary>
        private int friendship;

        /// <summary>
        /// 参加ギルドコード
        /// </summary>
        private int? masterAllianceCode;

        /// <summary>
        /// メルセナリー保持数
        /// </summary>
        private int mercenaryCount;

        /// <summary>
        /// メルセナリー上限
        /// </summary>
        private int mercenaryCountLimit;

        /// <summary>
        /// 最終アクセス日時
        /// </summary>
        private int lastAccessedAt;

		/// <summary>
		/// Get or Set Id
		/// </summary>
		public int Id
		{
			// The accessors below only read and write the backing fields and do no checks, so any
			// value Create or a caller assigns is kept as is.
			get{ return this.id;  }
			set{ this.id = value; }
		}

		/// <summary>
		/// Get or Set Name
		/// </summary>
		public string Name
		{
			get{ return this.name;  }
			set{ this.name = value; }
		}

		/// <summary>
		/// Get or Set SelectedCharacterId
		/// </summary>
		public int? SelectedCharacterId
		{
			// The eight selected and leader character values are nullable; null means Create found
			// no such key, and ToString writes it as a JSON null.
			get{ return this.selectedCharacterId;  }
			set{ this.selectedCharacterId = value; }
		}

		/// <summary>
		/// Get or Set SelectedCharacterJobCode
		/// </summary>
		public int? SelectedCharacterJobCode
		{
			get{ return this.selectedCharacterJobCode;  }
			set{ this.selectedCharacterJobCode = value; }
		}

		/// <summary>
		/// Get or Set SelectedCharacterLevel
		/// </summary>
		public int? SelectedCharacterLevel
		{
			get{ return this.selectedCharacterLevel;  }
			set{ this.selectedCharacterLevel = value; }
		}

		/// <summary>
		/// Get or Set SelectedCharacterPotential
		/// </summary>
		public int? SelectedCharacterPotential
		{
			get{ return this.selectedCharacterPotential;  }
			set{ this.selectedCharacterPotential = value; }
		}

		/// <summary>
		/// Get or Set LeaderCharacterId
		/// </summary>
		public int? LeaderCharacterId
		{
			get{ return this.leaderCharacterId;  }
			set{ this.leaderCharacterId = value; }
		}

		/// <summary>
		/// Get or Set LeaderCharacterJobCode
		/// </summary>
		public int? LeaderCharacterJobCode
		{
			get{ return this.leaderCharacterJobCode;  }
			set{ this.leaderCharacterJobCode = value; }
		}

		/// <summary>
		/// Get or Set LeaderCharacterLevel
		/// </summary>
		public int? LeaderCharacterLevel
		{
			get{ return this.leaderCharacterLevel;  }
			set{ this.leaderCharacterLevel = value; }
		}

		/// <summary>
		/// Get or Set LeaderCharacterPotential
		/// </summary>
		public int? LeaderCharacterPotential
		{
			get{ return this.leaderCharacterPotential;  }
			set{ this.leaderCharacterPotential = value; }
		}

		/// <summary>
		/// Get or Set Gender
		/// </summary>
		public int Gender
		{
			// Non-nullable ints such as Gender stay 0 when Create finds no key, so an absent key
			// reads the same as a value of 0 that was actually sent.
			get{ return this.gender;  }
			set{ this.gender = value; }
		}

		/// <summary>
		/// Get or Set Hairstyle
		/// </summary>
		public int Hairstyle
		{
			get{ return this.hairstyle;  }
			set{ this.hairstyle = value; }
		}

		/// <summary>
		/// Get or Set Haircolor
		/// </summary>
		public int Haircolor
		{
			get{ return this.haircolor;  }
			set{ this.haircolor = value; }
		}

		/// <summary>
		/// Get or Set Face
		/// </summary>
		public int Face
		{
			get{ return this.face;  }
			set{ this.face = value; }
		}

		/// <summary>
		/// Get or Set JobCode
		/// </summary>
		public int JobCode
		{
			get{ return this.jobCode;  }
			set{ this.jobCode = value; }
		}

		/// <summary>
		/// Get or Set EquipHead
		/// </summary>
		public int EquipHead
		{
			get{ return this.equipHead;  }
			set{ this.equipHead = value; }
		}

		/// <summary>
		/// Get or Set EquipBody
		/// </summary>
		public int EquipBody
		{
			get{ return this.equipBody;  }
			set{ this.equipBody = value; }
		}

		/// <summary>
		/// Get or Set EquipAccessory1
		/// </summary>
		public int EquipAccessory1
		{
			get{ return this.equipAccessory1;  }
			set{ this.equipAccessory1 = value; }
		}

		/// <summary>
		/// Get or Set EquipAccessory2
		/// </summary>
		public int EquipAccessory2
		{
			get{ return this.equipAccessory2;  }
			set{ this.equipAccessory2 = value; }
		}

		/// <summary>
		/// Get or Set Angle
		/// </summary>
		public int Angle
		{
			get{ return this.angle;  }
			set{ this.angle = value; }
		}

		/// <summary>
		/// Get or Set PlayState
		/// </summary>
		public int PlayState
		{
			get{ return this.playState;  }
			set{ this.playState = value; }
		}

		/// <summary>
		/// Get or Set TotalPower
		/// </summary>
		public int TotalPower
		{
			get{ return this.totalPower;  }
			set{ this.totalPower = value; }
		}

		/// <summary>
		/// Get or Set Comment
		/// </summary>
		public string Comment
		{
			// Comment can be null if the key was absent or a caller set null; ToString then writes
			// an empty string in its place.
			get{ return this.comment;  }
			set{ this.comment = value; }
		}

		/// <summary>
		/// Get or Set Friendship
		/// </summary>
		public int Friendship
		{
			get{ return this.friendship;  }
			set{ this.friendship = value; }
		}

		/// <summary>
		/// Get or Set MasterAllianceCode
		/// </summary>
		public int? MasterAllianceCode
		{
			// MasterAllianceCode is the only nullable value outside the character block, handled
			// the same way: absent or unset gives null.
			get{ return this.masterAllianceCode;  }
			set{ this.masterAllianceCode = value; }
		}

		/// <summary>
		/// Get or Set MercenaryCount
		/// </summary>
		public int MercenaryCount
		{
			get{ return this.mercenaryCount;  }
			set{ this.mercenaryCount = value; }
		}

		/// <summary>
		/// Get or Set MercenaryCountLimit
		/// </summary>
		public int MercenaryCountLimit
		{
			get{ return this.mercenaryCountLimit;  }
			set{ this.mercenaryCountLimit = value; }
		}

		/// <summary>
		/// Get or Set LastAccessedAt
		/// </summary>
		public int LastAccessedAt
		{
			// LastAccessedAt is a plain int copied from the JSON with no conversion; Create leaves
			// it 0 when the key is missing.
			get{ return this.lastAccessedAt;  }
			set{ this.lastAccessedAt = value; }
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns>result</returns>
		public override string ToString()
		{
            // Collects one "key":value piece per field, in declaration order, then joins them
            // inside braces. Exactly 28 pairs are always added, so the join never runs on an empty
            // list. Example with Id 5, Name "A" and SelectedCharacterId unset: the output starts
            // {"id":5,"name":"A","selectedCharacterId":null,...
            List<string> json = new List<string>();
            json.Add("\"id\":" + this.Id.ToString());
            // Name and Comment are written as JSON strings, escaped by LitJson. A null string
            // becomes an empty pair of quotes.
            json.Add("\"name\":" + new JsonData(this.Name ?? "").ToJson());
            // A nullable with no value becomes the bare literal null, not quoted and not 0; with a
            // value it becomes its digits, so SelectedCharacterId 12 gives
            // "selectedCharacterId":12.
            json.Add("\"selectedCharacterId\":" + ((this.SelectedCharacterId == null) ? "null" : this.SelectedCharacterId.ToString()));
            json.Add("\"selectedCharacterJobCode\":" + ((this.SelectedCharacterJobCode == null) ? "null" : this.SelectedCharacterJobCode.ToString()));
            json.Add("\"selectedCharacterLevel\":" + ((this.SelectedCharacterLevel == null) ? "null" : this.SelectedCharacterLevel.ToString()));
            json.Add("\"selectedCharacterPotential\":" + ((this.SelectedCharacterPotential == null) ? "null" : this.SelectedCharacterPotential.ToString()));
            json.Add("\"leaderCharacterId\":" + ((this.LeaderCharacterId == null) ? "null" : this.LeaderCharacterId.ToString()));
            json.Add("\"leaderCharacterJobCode\":" + ((this.LeaderCharacterJobCode == null) ? "null" : this.LeaderCharacterJobCode.ToString()));
            json.Add("\"leaderCharacterLevel\":" + ((this.LeaderCharacterLevel == null) ? "null" : this.LeaderCharacterLevel.ToString()));
            json.Add("\"leaderCharacterPotential\":" + ((this.LeaderCharacterPotential == null) ? "null" : this.LeaderCharacterPotential.ToString()));
            json.Add("\"gender\":" + this.Gender.ToString());
            json.Add("\"hairstyle\":" + this.Hairstyle.ToString());
            json.Add("\"haircolor\":" + this.Haircolor.ToString());
            json.Add("\"face\":" + this.Face.ToString());
            json.Add("\"jobCode\":" + this.JobCode.ToString());
            json.Add("\"equipHead\":" + this.EquipHead.ToString());
            json.Add("\"equipBody\":" + this.EquipBody.ToString());
            json.Add("\"equipAccessory1\":" + this.EquipAccessory1.ToString());
            json.Add("\"equipAccessory2\":" + this.EquipAccessory2.ToString());
            json.Add("\"angle\":" + this.Angle.ToString());
            json.Add("\"playState\":" + this.PlayState.ToString());
            json.Add("\"totalPower\":" + this.TotalPower.ToString());
            // A null Comment and an empty Comment produce the same text, so passing this output
            // back through Create gives "" where the object had null.
            json.Add("\"comment\":" + new JsonData(this.Comment ?? "").ToJson());
            json.Add("\"friendship\":" + this.Friendship.ToString());
            // The leader and selected character fields and MasterAllianceCode use the null check
            // above; every other int is written directly with ToString.
            json.Add("\"masterAllianceCode\":" + ((this.MasterAllianceCode == null) ? "null" : this.MasterAllianceCode.ToString()));
            json.Add("\"mercenaryCount\":" + this.MercenaryCount.ToString());
            json.Add("\"mercenaryCountLimit\":" + this.MercenaryCountLimit.ToString());
            json.Add("\"lastAccessedAt\":" + this.LastAccessedAt.ToString());
            // Joining with commas and adding the braces produces a single JSON object line with no
            // whitespace.
            return "{" + string.Join(",", json.ToArray()) + "}";
		}

        /// <summary>
        /// Json解析処理
        /// </summary>
		/// <param name="jsonData">json</param>
		/// <returns>Object</returns>
        public static FriendInfo Create(JsonData jsonData)
        {
            // A null input gives null, not an empty FriendInfo, so callers must check the result;
            // CreateList passes this through for null array elements.
            if(jsonData == null)
            {
                return null;
            }

            // A fresh instance starts with ints at 0, strings null and nullables null, and these
            // stay whenever a key is missing.
            FriendInfo info = new FriendInfo();
            // One holder is reused for every lookup; each TryGetValue call overwrites it, so it
            // must be read before the next lookup.
            JsonData jsonDataChild;

            // Every key is optional. The if only assigns when the key is present, and keys the
            // input has but this method does not look up are ignored.
            if(jsonData.TryGetValue("id", out jsonDataChild))
            {
                // LitJson's explicit int conversion throws InvalidCastException when the value is
                // not held as an int, so a string or fractional number here aborts the whole
                // Create.
                info.Id = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("name", out jsonDataChild))
            {
                // Name stays null when the key is absent; ToString later writes such a null Name
                // as "".
                info.Name = (string)jsonDataChild;
            }
            // The nullable keys also have an else branch that assigns null. This matches the new
            // instance's default, so an absent key and a fresh object give the same result.
            if(jsonData.TryGetValue("selectedCharacterId", out jsonDataChild))
            {
                 // A present key goes through the cast to int?; for example
                 // "selectedCharacterId":12 sets SelectedCharacterId to 12.
                 info.SelectedCharacterId = (int?)jsonDataChild;
            }
            else
            {
                info.SelectedCharacterId = null;
            }
            if(jsonData.TryGetValue("selectedCharacterJobCode", out jsonDataChild))
            {
                 info.SelectedCharacterJobCode = (int?)jsonDataChild;
            }
            else
            {
                info.SelectedCharacterJobCode = null;
            }
            if(jsonData.TryGetValue("selectedCharacterLevel", out jsonDataChild))
            {
                 info.SelectedCharacterLevel = (int?)jsonDataChild;
            }
            else
            {
                info.SelectedCharacterLevel = null;
            }
            if(jsonData.TryGetValue("selectedCharacterPotential", out jsonDataChild))
            {
                 info.SelectedCharacterPotential = (int?)jsonDataChild;
            }
            else
            {
                info.SelectedCharacterPotential = null;
            }
            if(jsonData.TryGetValue("leaderCharacterId", out jsonDataChild))
            {
                 info.LeaderCharacterId = (int?)jsonDataChild;
            }
            else
            {
                info.LeaderCharacterId = null;
            }
            if(jsonData.TryGetValue("leaderCharacterJobCode", out jsonDataChild))
            {
                 info.LeaderCharacterJobCode = (int?)jsonDataChild;
            }
            else
            {
                info.LeaderCharacterJobCode = null;
            }
            if(jsonData.TryGetValue("leaderCharacterLevel", out jsonDataChild))
            {
                 info.LeaderCharacterLevel = (int?)jsonDataChild;
            }
            else
            {
                info.LeaderCharacterLevel = null;
            }
            if(jsonData.TryGetValue("leaderCharacterPotential", out jsonDataChild))
            {
                 info.LeaderCharacterPotential = (int?)jsonDataChild;
            }
            else
            {
                info.LeaderCharacterPotential = null;
            }
            // From here on, absent non-nullable keys are simply skipped, so their fields keep 0
            // from construction.
            if(jsonData.TryGetValue("gender", out jsonDataChild))
            {
                info.Gender = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("hairstyle", out jsonDataChild))
            {
                info.Hairstyle = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("haircolor", out jsonDataChild))
            {
                info.Haircolor = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("face", out jsonDataChild))
            {
                info.Face = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("jobCode", out jsonDataChild))
            {
                info.JobCode = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("equipHead", out jsonDataChild))
            {
                info.EquipHead = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("equipBody", out jsonDataChild))
            {
                info.EquipBody = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("equipAccessory1", out jsonDataChild))
            {
                info.EquipAccessory1 = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("equipAccessory2", out jsonDataChild))
            {
                info.EquipAccessory2 = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("angle", out jsonDataChild))
            {
                info.Angle = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("playState", out jsonDataChild))
            {
                info.PlayState = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("totalPower", out jsonDataChild))
            {
                info.TotalPower = (int)jsonDataChild;
            }
            // Comment is read as a string with the same absent-key behaviour as Name.
            if(jsonData.TryGetValue("comment", out jsonDataChild))
            {
                info.Comment = (string)jsonDataChild;
            }
            if(jsonData.TryGetValue("friendship", out jsonDataChild))
            {
                info.Friendship = (int)jsonDataChild;
            }
            // MasterAllianceCode follows the nullable pattern: present means cast to int?, absent
            // means explicit null.
            if(jsonData.TryGetValue("masterAllianceCode", out jsonDataChild))
            {
                 info.MasterAllianceCode = (int?)jsonDataChild;
            }
            else
            {
                info.MasterAllianceCode = null;
            }
            // MercenaryCount and MercenaryCountLimit are read separately; nothing here checks that
            // the count stays within the limit.
            if(jsonData.TryGetValue("mercenaryCount", out jsonDataChild))
            {
                info.MercenaryCount = (int)jsonDataChild;
            }
            if(jsonData.TryGetValue("mercenaryCountLimit", out jsonDataChild))
            {
                info.MercenaryCountLimit = (int)jsonDataChild;
            }
            // lastAccessedAt is the last key read; its value is copied as an int with no unit
            // conversion.
            if(jsonData.TryGetValue("lastAccessedAt", out jsonDataChild))
            {
                info.LastAccessedAt = (int)jsonDataChild;
            }

            // Returns the filled instance even if no known key was found, in which case every
            // field keeps its default.
            return info;
        }

        /// <summary>
        /// Listの作成
        /// </summary>
		/// <param name="jsonData">json</param>
		/// <returns>List</returns>
		public static List<FriendInfo> CreateList(JsonData jsonData)
		{
			// A null input gives null rather than an empty list, matching Create's handling of
			// null.
			if(jsonData == null)
			{
				return null;
			}

			// A new list is built on each call, so the caller owns it and changing it does not
			// affect jsonData.
			List<FriendInfo> items = new List<FriendInfo>();

			// Walks the input by index from 0 to Count - 1, so it expects a JSON array; an empty
			// array gives an empty list.
			for(int i = 0; i < jsonData.Count; i++)
			{
				// Each element goes through Create, so a null element adds a null entry instead of
				// being skipped, and the list keeps the input order.
				items.Add(FriendInfo.Create(jsonData[i]));
			}

			// The result has exactly as many entries as the input array, e.g. three elements give
			// three items.
			return items;
		}
	}
}
