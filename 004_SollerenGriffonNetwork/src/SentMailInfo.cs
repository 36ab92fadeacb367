/*
 * Models one sent mail with its ids, receivers, subject and content, optional present values, two
 * flags and a creation value, converted between LitJson data and JSON text. Create copies fields
 * from a JsonData object key by key and leaves absent keys at their defaults. When their keys are
 * missing, it sets the two nullable present values and the receiver id list to null. CreateList
 * runs Create over each array element. ToString writes the same keys and uses JSON null for
 * missing nullable values, so its output can be parsed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace Solleren.Griffon.Network
{
    [Serializable]
    public class SentMailInfo
    {
        private int _id;
        private int _userId;
        private string _receiverName;
        /// <summary>
        /// The nullable elements let the id list hold JSON nulls, and a null list and an empty list
        /// stay distinct and print differently.
        /// </summary>
        private List<int?> _receiverIds;
        private string _subject;
        private string _content;
        /// <summary>
        /// These two present values are nullable, so a missing present can be told apart from a
        /// value of 0; the count, CP and gold stay plain ints that default to 0.
        /// </summary>
        private int? _presentItemId;
        private int? _presentStackedItemCode;
        private int _presentStackedItemCount;
        private int _presentCp;
        private int _presentGold;
        private bool _locked;
        private bool _isOfficial;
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

        // ReceiverName
        public string ReceiverName
        {
            get { return _receiverName; }
            set { _receiverName = value; }
        }

        // ReceiverIds
        public List<int?> ReceiverIds
        {
            get { return _receiverIds; }
            set { _receiverIds = value; }
        }

        // Subject
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        // Content
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        // PresentItemId
        public int? PresentItemId
        {
            get { return _presentItemId; }
            set { _presentItemId = value; }
        }

        // PresentStackedItemCode
        public int? PresentStackedItemCode
        {
            get { return _presentStackedItemCode; }
            set { _presentStackedItemCode = value; }
        }

        // PresentStackedItemCount
        public int PresentStackedItemCount
        {
            get { return _presentStackedItemCount; }
            set { _presentStackedItemCount = value; }
        }

        // PresentCp
        public int PresentCp
        {
            get { return _presentCp; }
            set { _presentCp = value; }
        }

        // PresentGold
        public int PresentGold
        {
            get { return _presentGold; }
            set { _presentGold = value; }
        }

        // Locked
        public bool Locked
        {
            get { return _locked; }
            set { _locked = value; }
        }

        // IsOfficial
        public bool IsOfficial
        {
            get { return _isOfficial; }
            set { _isOfficial = value; }
        }

        // CreatedAt
        public int CreatedAt
        {
            get { return _createdAt; }
            set { _createdAt = value; }
        }

        /// <summary>
        /// Nullable fields print as JSON null when they have no value; strings are escaped, so
        /// quotes in Subject or Content keep the output valid.
        /// </summary>
        public override string ToString()
        {
            // ReceiverIds is written element by element: the list [3, null, 7] becomes [3,null,7],
            // an empty list becomes [], and a null list becomes the bare literal null.
            var args = new List<string>
            {
                "\"id\":" + Id,
                "\"userId\":" + UserId,
                "\"receiverName\":" + new JsonData(ReceiverName ?? "").ToJson(),
                "\"receiverIds\":" + (ReceiverIds == null ? "null" : "[" + string.Join(",", ReceiverIds.Select(i => (!i.HasValue ? "null" : i.ToString())).ToArray()) + "]"),
                "\"subject\":" + new JsonData(Subject ?? "").ToJson(),
                "\"content\":" + new JsonData(Content ?? "").ToJson(),
                "\"presentItemId\":" + (PresentItemId.HasValue ? PresentItemId.ToString() : "null"),
                "\"presentStackedItemCode\":" + (PresentStackedItemCode.HasValue ? PresentStackedItemCode.ToString() : "null"),
                "\"presentStackedItemCount\":" + PresentStackedItemCount,
                "\"presentCp\":" + PresentCp,
                "\"presentGold\":" + PresentGold,
                "\"locked\":" + (Locked ? "true" : "false"),
                "\"isOfficial\":" + (IsOfficial ? "true" : "false"),
                "\"createdAt\":" + CreatedAt,

            };
            // The two flags above are written as the JSON literals true and false rather than
            // through bool.ToString, which would give True and False and produce JSON that does
            // not parse.
            return "{" + string.Join(",", args.ToArray()) + "}";	
        }

        /// <summary>
        /// Returns null for a null input. Like the other fields, receiverIds is read only when its
        /// key is present, but it is converted differently: its value is written back to JSON text
        /// and JsonMapper builds a List&lt;int?&gt; from that text.
        /// </summary>
        public static SentMailInfo Create(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new SentMailInfo();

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
            // ReceiverName
            if (jsonData.TryGetValue("receiverName", out innerJsonData))
            {
                 result.ReceiverName = (string)innerJsonData;
            }
            // ReceiverIds
            if (jsonData.TryGetValue("receiverIds", out innerJsonData))
            {
                 // JsonMapper builds the typed list from the re-serialised text. For example the
                 // array [1,null] comes back as a two-element list holding 1 and null.
                 result.ReceiverIds = JsonMapper.ToObject<List<int?>>(innerJsonData.ToJson());
            }
            else
            {
                result.ReceiverIds = null;
            }
            // Subject
            if (jsonData.TryGetValue("subject", out innerJsonData))
            {
                 result.Subject = (string)innerJsonData;
            }
            // Content
            if (jsonData.TryGetValue("content", out innerJsonData))
            {
                 result.Content = (string)innerJsonData;
            }
            // PresentItemId
            if (jsonData.TryGetValue("presentItemId", out innerJsonData))
            {
                 // Casts through LitJson's int conversion, and the result is then widened to int?.
                 // A present key gives a value, and an absent key takes the else branch and leaves
                 // no value.
                 result.PresentItemId = (int?)innerJsonData;
            }
            else
            {
                result.PresentItemId = null;
            }
            // PresentStackedItemCode
            if (jsonData.TryGetValue("presentStackedItemCode", out innerJsonData))
            {
                 result.PresentStackedItemCode = (int?)innerJsonData;
            }
            else
            {
                result.PresentStackedItemCode = null;
            }
            // PresentStackedItemCount
            if (jsonData.TryGetValue("presentStackedItemCount", out innerJsonData))
            {
                 result.PresentStackedItemCount = (int)innerJsonData;
            }
            // PresentCp
            if (jsonData.TryGetValue("presentCp", out innerJsonData))
            {
                 result.PresentCp = (int)innerJsonData;
            }
            // PresentGold
            if (jsonData.TryGetValue("presentGold", out innerJsonData))
            {
                 result.PresentGold = (int)innerJsonData;
            }
            // Locked
            if (jsonData.TryGetValue("locked", out innerJsonData))
            {
                 // The flags are read with (bool) casts, so this JSON value is expected to hold
                 // true or false, not 0 or 1.
                 result.Locked = (bool)innerJsonData;
            }
            // IsOfficial
            if (jsonData.TryGetValue("isOfficial", out innerJsonData))
            {
                 result.IsOfficial = (bool)innerJsonData;
            }
            // CreatedAt
            if (jsonData.TryGetValue("createdAt", out innerJsonData))
            {
                 result.CreatedAt = (int)innerJsonData;
            }

            return result;
        }

        /// <summary>
        /// Uses the same array walk as the other CreateList methods: a null input gives null, and
        /// each element is handed to Create in index order.
        /// </summary>
        public static List<SentMailInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new List<SentMailInfo>();
            for (var i = 0; i < jsonData.Count; i++)
            {
                result.Add(Create(jsonData[i]));
            }
            return result;
        }
    }
}
