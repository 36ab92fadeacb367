/*
 * Records one entry of a shared lot history: the user, the item with its icon, code, name and
 * rarity, and a creation value. Create builds an instance from a LitJson object and fills only the
 * fields whose keys are present. CreateList applies Create to every element of an array. ToString
 * produces a JSON object with the same keys, so its parsed output can be read back by Create,
 * except that null strings come back as empty strings.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    [Serializable]
    public class SharedLotHistory
    {
        private int _id;
        private int _userId;
        private string _userName;
        private int _itemIconId;
        private int _itemCode;
        private string _itemName;
        /// <summary>
        /// Rarity is kept both as a number and as a display string. The two are set separately from
        /// their own keys, and nothing here checks that they match.
        /// </summary>
        private int _rarity;
        private string _rarityName;
        private int _createdAt;

        // Id
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        // UserId
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        // UserName
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        // ItemIconId
        public int ItemIconId
        {
            get { return _itemIconId; }
            set { _itemIconId = value; }
        }

        // ItemCode
        public int ItemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }

        // ItemName
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        // Rarity
        public int Rarity
        {
            get { return _rarity; }
            set { _rarity = value; }
        }

        // RarityName
        public string RarityName
        {
            get { return _rarityName; }
            set { _rarityName = value; }
        }

        // CreatedAt
        public int CreatedAt
        {
            get { return _createdAt; }
            set { _createdAt = value; }
        }

        /// <summary>
        /// Writes strings as escaped JSON strings, so a quote in UserName, ItemName or RarityName
        /// keeps the output valid JSON; null strings print as "".
        /// </summary>
        public override string ToString()
        {
            var args = new List<string>
            {
                "\"id\":" + Id,
                "\"userId\":" + UserId,
                "\"userName\":" + new JsonData(UserName ?? "").ToJson(),
                "\"itemIconId\":" + ItemIconId,
                "\"itemCode\":" + ItemCode,
                "\"itemName\":" + new JsonData(ItemName ?? "").ToJson(),
                "\"rarity\":" + Rarity,
                "\"rarityName\":" + new JsonData(RarityName ?? "").ToJson(),
                "\"createdAt\":" + CreatedAt,
            };
            // For example Id 1, UserId 9, UserName "A", a null RarityName and the rest zero or
            // null give
            // {"id":1,"userId":9,"userName":"A","itemIconId":0,"itemCode":0,"itemName":"","rarity":0,"rarityName":"","createdAt":0}.
            return "{" + string.Join(",", args.ToArray()) + "}";	
        }

        /// <summary>
        /// Returns null for a null input. Each present key is cast with LitJson's int or string
        /// conversion, and absent keys leave the ints at 0 and the strings at null.
        /// </summary>
        public static SharedLotHistory Create(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new SharedLotHistory();

            // One out variable serves all lookups, and it is only read inside the branch of a
            // TryGetValue that succeeded.
            JsonData innerJsonData;
            // Id
            if (jsonData.TryGetValue("id", out innerJsonData))
            {
                 result.Id = (int)innerJsonData;
            }
            // UserId
            if (jsonData.TryGetValue("userId", out innerJsonData))
            {
                 result.UserId = (int)innerJsonData;
            }
            // UserName
            if (jsonData.TryGetValue("userName", out innerJsonData))
            {
                 result.UserName = (string)innerJsonData;
            }
            // ItemIconId
            if (jsonData.TryGetValue("itemIconId", out innerJsonData))
            {
                 result.ItemIconId = (int)innerJsonData;
            }
            // ItemCode
            if (jsonData.TryGetValue("itemCode", out innerJsonData))
            {
                 result.ItemCode = (int)innerJsonData;
            }
            // ItemName
            if (jsonData.TryGetValue("itemName", out innerJsonData))
            {
                 result.ItemName = (string)innerJsonData;
            }
            // Rarity
            if (jsonData.TryGetValue("rarity", out innerJsonData))
            {
                 result.Rarity = (int)innerJsonData;
            }
            // RarityName
            if (jsonData.TryGetValue("rarityName", out innerJsonData))
            {
                 result.RarityName = (string)innerJsonData;
            }
            // CreatedAt
            if (jsonData.TryGetValue("createdAt", out innerJsonData))
            {
                 result.CreatedAt = (int)innerJsonData;
            }

            return result;
        }

        /// <summary>
        /// A null input gives null and an empty array gives an empty list. Elements keep their
        /// array order, and a null element becomes a null entry.
        /// </summary>
        public static List<SharedLotHistory> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new List<SharedLotHistory>();
            for (var i = 0; i < jsonData.Count; i++)
            {
                result.Add(Create(jsonData[i]));
            }
            return result;
        }
    }
}
