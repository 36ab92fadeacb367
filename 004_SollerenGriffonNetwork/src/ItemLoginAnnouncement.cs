/*
 * Holds a message with a subject and body plus up to three numbered item groups, each made of a
 * master item code, a stacked item code and a stacked item count. Every numeric field is nullable,
 * so a missing value stays distinct from 0. Create fills a fresh instance from a LitJson object,
 * CreateList applies Create to every element of an array, and ToString writes the fields back as a
 * JSON object string using the same keys.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Allows .NET runtime serialization of the private backing fields.
    /// </summary>
    [System.Serializable]
    public class ItemLoginAnnouncement
    {
        /// <summary>
        /// Leaves Subject and Body null and all nine nullable ints without a value.
        /// </summary>
        public ItemLoginAnnouncement()
        {

        }
        
        
        /// <summary>
        /// Can be null after construction or when Create finds no "subject" key. ToString prints
        /// that case as an empty JSON string.
        /// </summary>
        private string Subject_;
        public string Subject
        {
            get { return this.Subject_; }
            set { this.Subject_ = value; }
        }
        
        private string Body_;
        public string Body
        {
            get { return this.Body_; }
            set { this.Body_ = value; }
        }
        
        /// <summary>
        /// Nullable so that "no value" survives a round trip through Create and ToString as JSON
        /// null instead of turning into 0.
        /// </summary>
        private System.Nullable<int> MasterItemCode1_;
        public System.Nullable<int> MasterItemCode1
        {
            get { return this.MasterItemCode1_; }
            set { this.MasterItemCode1_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCode1_;
        public System.Nullable<int> MasterStackedItemCode1
        {
            get { return this.MasterStackedItemCode1_; }
            set { this.MasterStackedItemCode1_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCount1_;
        public System.Nullable<int> MasterStackedItemCount1
        {
            get { return this.MasterStackedItemCount1_; }
            set { this.MasterStackedItemCount1_ = value; }
        }
        
        /// <summary>
        /// Group 2 repeats the code, stacked code and stacked count layout of group 1. The three
        /// members of a group are independent, so any of them may be empty while the others hold
        /// values.
        /// </summary>
        private System.Nullable<int> MasterItemCode2_;
        public System.Nullable<int> MasterItemCode2
        {
            get { return this.MasterItemCode2_; }
            set { this.MasterItemCode2_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCode2_;
        public System.Nullable<int> MasterStackedItemCode2
        {
            get { return this.MasterStackedItemCode2_; }
            set { this.MasterStackedItemCode2_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCount2_;
        public System.Nullable<int> MasterStackedItemCount2
        {
            get { return this.MasterStackedItemCount2_; }
            set { this.MasterStackedItemCount2_ = value; }
        }
        
        /// <summary>
        /// Group 3 follows the same layout. No shown code checks that a group is either fully set
        /// or fully empty.
        /// </summary>
        private System.Nullable<int> MasterItemCode3_;
        public System.Nullable<int> MasterItemCode3
        {
            get { return this.MasterItemCode3_; }
            set { this.MasterItemCode3_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCode3_;
        public System.Nullable<int> MasterStackedItemCode3
        {
            get { return this.MasterStackedItemCode3_; }
            set { this.MasterStackedItemCode3_ = value; }
        }
        
        private System.Nullable<int> MasterStackedItemCount3_;
        public System.Nullable<int> MasterStackedItemCount3
        {
            get { return this.MasterStackedItemCount3_; }
            set { this.MasterStackedItemCount3_ = value; }
        }

        /// <summary>
        /// Strings are written as escaped JSON strings, so a quote or backslash in Subject or
        /// Body stays valid JSON, and a null Subject prints as "". Empty nullable fields print
        /// as JSON null.
        /// </summary>
        public override string ToString()
        {
            // The HasValue test chooses between the number and the null literal. For example,
            // MasterItemCode2 = 7 gives "masterItemCode2":7, and an empty MasterItemCode2 gives
            // "masterItemCode2":null.
            string[] messages =
                new string[]{
                    "\"subject\":" + new LitJson.JsonData(this.Subject ?? "").ToJson(), 
                    "\"body\":" + new LitJson.JsonData(this.Body ?? "").ToJson(), 
                    "\"masterItemCode1\":" + (this.MasterItemCode1.HasValue ? this.MasterItemCode1.ToString() : "null"), 
                    "\"masterStackedItemCode1\":" + (this.MasterStackedItemCode1.HasValue ? this.MasterStackedItemCode1.ToString() : "null"), 
                    "\"masterStackedItemCount1\":" + (this.MasterStackedItemCount1.HasValue ? this.MasterStackedItemCount1.ToString() : "null"), 
                    "\"masterItemCode2\":" + (this.MasterItemCode2.HasValue ? this.MasterItemCode2.ToString() : "null"), 
                    "\"masterStackedItemCode2\":" + (this.MasterStackedItemCode2.HasValue ? this.MasterStackedItemCode2.ToString() : "null"), 
                    "\"masterStackedItemCount2\":" + (this.MasterStackedItemCount2.HasValue ? this.MasterStackedItemCount2.ToString() : "null"), 
                    "\"masterItemCode3\":" + (this.MasterItemCode3.HasValue ? this.MasterItemCode3.ToString() : "null"), 
                    "\"masterStackedItemCode3\":" + (this.MasterStackedItemCode3.HasValue ? this.MasterStackedItemCode3.ToString() : "null"), 
                    "\"masterStackedItemCount3\":" + (this.MasterStackedItemCount3.HasValue ? this.MasterStackedItemCount3.ToString() : "null")
                                                   };
            // Joins the eleven fragments with commas in field order and wraps them in braces to
            // form one JSON object.
            return "{" + string.Join(",", messages) + "}";

        }

        /// <summary>
        /// A null input returns null. Otherwise each key is read if present, and unknown keys are
        /// ignored.
        /// </summary>
        public static ItemLoginAnnouncement Create(LitJson.JsonData jsonData)
        {
            if (jsonData == null) return null;
            ItemLoginAnnouncement item =
  new ItemLoginAnnouncement();
            LitJson.JsonData value;

            if (jsonData.TryGetValue("subject", out value))
            {
  // Subject and Body have no else branch, so a missing key leaves them null from the constructor.
  item.Subject = (string)value;
            }
            if (jsonData.TryGetValue("body", out value))
            {
  item.Body = (string)value;
            }
            // A present value goes through LitJson's int conversion and is then wrapped as a
            // nullable. The else branch sets null, which matches the fresh default, so a missing
            // key always ends as "no value".
            if (jsonData.TryGetValue("masterItemCode1", out value))
            {
  item.MasterItemCode1 = (System.Nullable<int>)value;
            } else {
  item.MasterItemCode1 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCode1", out value))
            {
  item.MasterStackedItemCode1 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCode1 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCount1", out value))
            {
  item.MasterStackedItemCount1 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCount1 = null;
            }
            if (jsonData.TryGetValue("masterItemCode2", out value))
            {
  item.MasterItemCode2 = (System.Nullable<int>)value;
            } else {
  item.MasterItemCode2 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCode2", out value))
            {
  item.MasterStackedItemCode2 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCode2 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCount2", out value))
            {
  item.MasterStackedItemCount2 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCount2 = null;
            }
            if (jsonData.TryGetValue("masterItemCode3", out value))
            {
  item.MasterItemCode3 = (System.Nullable<int>)value;
            } else {
  item.MasterItemCode3 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCode3", out value))
            {
  item.MasterStackedItemCode3 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCode3 = null;
            }
            if (jsonData.TryGetValue("masterStackedItemCount3", out value))
            {
  item.MasterStackedItemCount3 = (System.Nullable<int>)value;
            } else {
  item.MasterStackedItemCount3 = null;
            }
            
            return item;
        }
        
        /// <summary>
        /// Walks an array input by index and calls Create on each element, keeping the order. A
        /// null element becomes a null entry.
        /// </summary>
        public static List<ItemLoginAnnouncement> CreateList(LitJson.JsonData jsonData)
        {
            // A null input gives a null list, while an empty array gives an empty list.
            if (jsonData == null) return null;

            List<ItemLoginAnnouncement> itemList =
  new List<ItemLoginAnnouncement>();
            
            for (int i = 0; i < jsonData.Count; i++)
            {
                itemList.Add(Create(jsonData[i]));
            }
            
            return itemList;
        }
    }
}
