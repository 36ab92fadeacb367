/*
 * Holds one item's stored values: its id, owning character id, master item code, a prefix slot
 * count, six prefix slots (three plain and three category2) that each carry an id, exp and level,
 * the enhancement exp, level and count, and a lock flag. Create fills a fresh instance from a
 * LitJson object key by key, and CreateList applies Create to every element of a JSON array.
 * ToString writes the same fields back out as a JSON object string, using the same camelCase keys
 * that Create reads. GetPrefix, GetPrefixLevel and GetPrefixExp let callers reach the six slots by
 * one index from 0 to 5, so they can loop over the slots instead of naming each property.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Marks the class for .NET runtime serialization, which works on the private backing fields
    /// declared below.
    /// </summary>
    [System.Serializable]
    public class ItemInfo
    {
        /// <summary>
        /// Leaves every int at 0 and Locked at false. Create starts from this constructor, so any
        /// key missing from the JSON keeps these defaults.
        /// </summary>
        public ItemInfo()
        {

        }
        
        /// <summary>
        /// Positional constructor that copies each argument into the matching property. Almost
        /// every parameter is an int, so the compiler cannot catch two arguments passed in the
        /// wrong order; callers must follow the declared order exactly.
        /// </summary>
        public ItemInfo(int id, int characterId, int masterItemCode, int prefixSlotCount, int prefixSlot1, int prefixSlot1Exp, int prefixSlot1Level, int prefixSlot2, int prefixSlot2Exp, int prefixSlot2Level, int prefixSlot3, int prefixSlot3Exp, int prefixSlot3Level, int category2PrefixSlot1, int category2PrefixSlot1Exp, int category2PrefixSlot1Level, int category2PrefixSlot2, int category2PrefixSlot2Exp, int category2PrefixSlot2Level, int category2PrefixSlot3, int category2PrefixSlot3Exp, int category2PrefixSlot3Level, int enhanceExp, int enhanceLevel, int enhanceCount, bool locked)
        {
            this.Id = id;
            this.CharacterId = characterId;
            this.MasterItemCode = masterItemCode;
            this.PrefixSlotCount = prefixSlotCount;
            this.PrefixSlot1 = prefixSlot1;
            this.PrefixSlot1Exp = prefixSlot1Exp;
            this.PrefixSlot1Level = prefixSlot1Level;
            this.PrefixSlot2 = prefixSlot2;
            this.PrefixSlot2Exp = prefixSlot2Exp;
            this.PrefixSlot2Level = prefixSlot2Level;
            this.PrefixSlot3 = prefixSlot3;
            this.PrefixSlot3Exp = prefixSlot3Exp;
            this.PrefixSlot3Level = prefixSlot3Level;
            this.Category2PrefixSlot1 = category2PrefixSlot1;
            this.Category2PrefixSlot1Exp = category2PrefixSlot1Exp;
            this.Category2PrefixSlot1Level = category2PrefixSlot1Level;
            this.Category2PrefixSlot2 = category2PrefixSlot2;
            this.Category2PrefixSlot2Exp = category2PrefixSlot2Exp;
            this.Category2PrefixSlot2Level = category2PrefixSlot2Level;
            this.Category2PrefixSlot3 = category2PrefixSlot3;
            this.Category2PrefixSlot3Exp = category2PrefixSlot3Exp;
            this.Category2PrefixSlot3Level = category2PrefixSlot3Level;
            this.EnhanceExp = enhanceExp;
            this.EnhanceLevel = enhanceLevel;
            this.EnhanceCount = enhanceCount;
            this.Locked = locked;
        }
        /// <summary>
        /// Every property below is a plain get/set over a private field with a trailing underscore.
        /// None of them validates its value, so negative or out-of-range numbers are stored as
        /// given.
        /// </summary>
        private int Id_;
        public int Id
        {
            get { return this.Id_; }
            set { this.Id_ = value; }
        }
        
        private int CharacterId_;
        public int CharacterId
        {
            get { return this.CharacterId_; }
            set { this.CharacterId_ = value; }
        }
        
        private int MasterItemCode_;
        public int MasterItemCode
        {
            get { return this.MasterItemCode_; }
            set { this.MasterItemCode_ = value; }
        }
        
        /// <summary>
        /// Stored on its own. GetPrefix and the other slot accessors below return slot values
        /// whatever this count says, so they do not limit their index to it.
        /// </summary>
        private int PrefixSlotCount_;
        public int PrefixSlotCount
        {
            get { return this.PrefixSlotCount_; }
            set { this.PrefixSlotCount_ = value; }
        }
        
        /// <summary>
        /// First of the three plain prefix slots. Each slot is a triple of id, Exp and Level, and
        /// the accessors below map it to index 0.
        /// </summary>
        private int PrefixSlot1_;
        public int PrefixSlot1
        {
            get { return this.PrefixSlot1_; }
            set { this.PrefixSlot1_ = value; }
        }
        
        private int PrefixSlot1Exp_;
        public int PrefixSlot1Exp
        {
            get { return this.PrefixSlot1Exp_; }
            set { this.PrefixSlot1Exp_ = value; }
        }
        
        private int PrefixSlot1Level_;
        public int PrefixSlot1Level
        {
            get { return this.PrefixSlot1Level_; }
            set { this.PrefixSlot1Level_ = value; }
        }
        
        private int PrefixSlot2_;
        public int PrefixSlot2
        {
            get { return this.PrefixSlot2_; }
            set { this.PrefixSlot2_ = value; }
        }
        
        private int PrefixSlot2Exp_;
        public int PrefixSlot2Exp
        {
            get { return this.PrefixSlot2Exp_; }
            set { this.PrefixSlot2Exp_ = value; }
        }
        
        private int PrefixSlot2Level_;
        public int PrefixSlot2Level
        {
            get { return this.PrefixSlot2Level_; }
            set { this.PrefixSlot2Level_ = value; }
        }
        
        private int PrefixSlot3_;
        public int PrefixSlot3
        {
            get { return this.PrefixSlot3_; }
            set { this.PrefixSlot3_ = value; }
        }
        
        private int PrefixSlot3Exp_;
        public int PrefixSlot3Exp
        {
            get { return this.PrefixSlot3Exp_; }
            set { this.PrefixSlot3Exp_ = value; }
        }
        
        private int PrefixSlot3Level_;
        public int PrefixSlot3Level
        {
            get { return this.PrefixSlot3Level_; }
            set { this.PrefixSlot3Level_ = value; }
        }
        
        /// <summary>
        /// The category2 slots follow the same id, Exp and Level pattern, and the accessors below
        /// map them to indexes 3 to 5.
        /// </summary>
        private int Category2PrefixSlot1_;
        public int Category2PrefixSlot1
        {
            get { return this.Category2PrefixSlot1_; }
            set { this.Category2PrefixSlot1_ = value; }
        }
        
        private int Category2PrefixSlot1Exp_;
        public int Category2PrefixSlot1Exp
        {
            get { return this.Category2PrefixSlot1Exp_; }
            set { this.Category2PrefixSlot1Exp_ = value; }
        }
        
        private int Category2PrefixSlot1Level_;
        public int Category2PrefixSlot1Level
        {
            get { return this.Category2PrefixSlot1Level_; }
            set { this.Category2PrefixSlot1Level_ = value; }
        }
        
        private int Category2PrefixSlot2_;
        public int Category2PrefixSlot2
        {
            get { return this.Category2PrefixSlot2_; }
            set { this.Category2PrefixSlot2_ = value; }
        }
        
        private int Category2PrefixSlot2Exp_;
        public int Category2PrefixSlot2Exp
        {
            get { return this.Category2PrefixSlot2Exp_; }
            set { this.Category2PrefixSlot2Exp_ = value; }
        }
        
        private int Category2PrefixSlot2Level_;
        public int Category2PrefixSlot2Level
        {
            get { return this.Category2PrefixSlot2Level_; }
            set { this.Category2PrefixSlot2Level_ = value; }
        }
        
        private int Category2PrefixSlot3_;
        public int Category2PrefixSlot3
        {
            get { return this.Category2PrefixSlot3_; }
            set { this.Category2PrefixSlot3_ = value; }
        }
        
        private int Category2PrefixSlot3Exp_;
        public int Category2PrefixSlot3Exp
        {
            get { return this.Category2PrefixSlot3Exp_; }
            set { this.Category2PrefixSlot3Exp_ = value; }
        }
        
        private int Category2PrefixSlot3Level_;
        public int Category2PrefixSlot3Level
        {
            get { return this.Category2PrefixSlot3Level_; }
            set { this.Category2PrefixSlot3Level_ = value; }
        }
        
        /// <summary>
        /// The three enhancement counters are written only by the constructor, Create and direct
        /// property sets. No shown code derives one from another.
        /// </summary>
        private int EnhanceExp_;
        public int EnhanceExp
        {
            get { return this.EnhanceExp_; }
            set { this.EnhanceExp_ = value; }
        }
        
        private int EnhanceLevel_;
        public int EnhanceLevel
        {
            get { return this.EnhanceLevel_; }
            set { this.EnhanceLevel_ = value; }
        }
        
        private int EnhanceCount_;
        public int EnhanceCount
        {
            get { return this.EnhanceCount_; }
            set { this.EnhanceCount_ = value; }
        }
        
        private bool Locked_;
        public bool Locked
        {
            get { return this.Locked_; }
            set { this.Locked_ = value; }
        }
        
        /// <summary>
        /// Index 0 to 2 returns PrefixSlot1 to PrefixSlot3, and index 3 to 5 returns
        /// Category2PrefixSlot1 to Category2PrefixSlot3. For example, GetPrefix(4) returns
        /// Category2PrefixSlot2.
        /// </summary>
        public int GetPrefix(int slot)
        {
            switch(slot)
            {
                case 0: return PrefixSlot1;
                case 1: return PrefixSlot2;
                case 2: return PrefixSlot3;
                case 3: return Category2PrefixSlot1;
                case 4: return Category2PrefixSlot2;
                case 5: return Category2PrefixSlot3;
            }
            // Any index outside 0 to 5, including a negative one, gives 0. A caller cannot tell
            // this apart from a slot that really holds 0.
            return 0;
        }
        
        /// <summary>
        /// Uses the same index mapping as GetPrefix but returns the Level member. For example,
        /// GetPrefixLevel(2) returns PrefixSlot3Level and GetPrefixLevel(3) returns
        /// Category2PrefixSlot1Level. An unknown index gives 0.
        /// </summary>
        public int GetPrefixLevel(int slot)
        {
            switch(slot)
            {
                case 0: return PrefixSlot1Level;
                case 1: return PrefixSlot2Level;
                case 2: return PrefixSlot3Level;
                case 3: return Category2PrefixSlot1Level;
                case 4: return Category2PrefixSlot2Level;
                case 5: return Category2PrefixSlot3Level;
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same index mapping again for the Exp member, so a given index always refers to
        /// one slot's id, level and exp together. For example, GetPrefixExp(5) returns
        /// Category2PrefixSlot3Exp. An unknown index gives 0.
        /// </summary>
        public int GetPrefixExp(int slot)
        {
            switch(slot)
            {
                case 0: return PrefixSlot1Exp;
                case 1: return PrefixSlot2Exp;
                case 2: return PrefixSlot3Exp;
                case 3: return Category2PrefixSlot1Exp;
                case 4: return Category2PrefixSlot2Exp;
                case 5: return Category2PrefixSlot3Exp;
            }
            return 0;
        }

        /// <summary>
        /// Builds one "key":value fragment per field, in declaration order. The keys match the ones
        /// Create looks up, so feeding this output back through a JSON parser and Create restores
        /// the same values.
        /// </summary>
        public override string ToString()
        {
            // Locked is written as lowercase true or false because bool.ToString would produce
            // "True" or "False", which are not JSON literals.
            string[] messages =
                new string[]{
                    "\"id\":" + this.Id.ToString(), 
                    "\"characterId\":" + this.CharacterId.ToString(), 
                    "\"masterItemCode\":" + this.MasterItemCode.ToString(), 
                    "\"prefixSlotCount\":" + this.PrefixSlotCount.ToString(), 
                    "\"prefixSlot1\":" + this.PrefixSlot1.ToString(), 
                    "\"prefixSlot1Exp\":" + this.PrefixSlot1Exp.ToString(), 
                    "\"prefixSlot1Level\":" + this.PrefixSlot1Level.ToString(), 
                    "\"prefixSlot2\":" + this.PrefixSlot2.ToString(), 
                    "\"prefixSlot2Exp\":" + this.PrefixSlot2Exp.ToString(), 
                    "\"prefixSlot2Level\":" + this.PrefixSlot2Level.ToString(), 
                    "\"prefixSlot3\":" + this.PrefixSlot3.ToString(), 
                    "\"prefixSlot3Exp\":" + this.PrefixSlot3Exp.ToString(), 
                    "\"prefixSlot3Level\":" + this.PrefixSlot3Level.ToString(), 
                    "\"category2PrefixSlot1\":" + this.Category2PrefixSlot1.ToString(), 
                    "\"category2PrefixSlot1Exp\":" + this.Category2PrefixSlot1Exp.ToString(), 
                    "\"category2PrefixSlot1Level\":" + this.Category2PrefixSlot1Level.ToString(), 
                    "\"category2PrefixSlot2\":" + this.Category2PrefixSlot2.ToString(), 
                    "\"category2PrefixSlot2Exp\":" + this.Category2PrefixSlot2Exp.ToString(), 
                    "\"category2PrefixSlot2Level\":" + this.Category2PrefixSlot2Level.ToString(), 
                    "\"category2PrefixSlot3\":" + this.Category2PrefixSlot3.ToString(), 
                    "\"category2PrefixSlot3Exp\":" + this.Category2PrefixSlot3Exp.ToString(), 
                    "\"category2PrefixSlot3Level\":" + this.Category2PrefixSlot3Level.ToString(), 
                    "\"enhanceExp\":" + this.EnhanceExp.ToString(), 
                    "\"enhanceLevel\":" + this.EnhanceLevel.ToString(), 
                    "\"enhanceCount\":" + this.EnhanceCount.ToString(), 
                    "\"locked\":" + (this.Locked == true ? "true" : "false")
                                                   };
            // Joins the fragments with commas inside braces. For example, Id 5 and CharacterId 9
            // give a string that starts {"id":5,"characterId":9, and the rest of the fields follow
            // in the same way.
            return "{" + string.Join(",", messages) + "}";

        }

        /// <summary>
        /// Reads each known key if present and leaves the constructor default otherwise, so partial
        /// JSON gives a partly filled item. Keys it does not know are ignored.
        /// </summary>
        public static ItemInfo Create(LitJson.JsonData jsonData)
        {
            // A null input returns null rather than an empty item, so callers must check the
            // result.
            if (jsonData == null) return null;
            ItemInfo item =
  new ItemInfo();
            // One out variable is reused for every lookup. Each TryGetValue call overwrites it
            // before the value is used.
            LitJson.JsonData value;

            if (jsonData.TryGetValue("id", out value))
            {
  // The explicit LitJson conversion expects the value to hold an int. Another JSON type here makes
  // the cast fail instead of falling back to 0.
  item.Id = (int)value;
            }
            if (jsonData.TryGetValue("characterId", out value))
            {
  item.CharacterId = (int)value;
            }
            if (jsonData.TryGetValue("masterItemCode", out value))
            {
  item.MasterItemCode = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlotCount", out value))
            {
  item.PrefixSlotCount = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot1", out value))
            {
  item.PrefixSlot1 = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot1Exp", out value))
            {
  item.PrefixSlot1Exp = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot1Level", out value))
            {
  item.PrefixSlot1Level = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot2", out value))
            {
  item.PrefixSlot2 = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot2Exp", out value))
            {
  item.PrefixSlot2Exp = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot2Level", out value))
            {
  item.PrefixSlot2Level = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot3", out value))
            {
  item.PrefixSlot3 = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot3Exp", out value))
            {
  item.PrefixSlot3Exp = (int)value;
            }
            if (jsonData.TryGetValue("prefixSlot3Level", out value))
            {
  item.PrefixSlot3Level = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot1", out value))
            {
  item.Category2PrefixSlot1 = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot1Exp", out value))
            {
  item.Category2PrefixSlot1Exp = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot1Level", out value))
            {
  item.Category2PrefixSlot1Level = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot2", out value))
            {
  item.Category2PrefixSlot2 = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot2Exp", out value))
            {
  item.Category2PrefixSlot2Exp = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot2Level", out value))
            {
  item.Category2PrefixSlot2Level = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot3", out value))
            {
  item.Category2PrefixSlot3 = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot3Exp", out value))
            {
  item.Category2PrefixSlot3Exp = (int)value;
            }
            if (jsonData.TryGetValue("category2PrefixSlot3Level", out value))
            {
  item.Category2PrefixSlot3Level = (int)value;
            }
            if (jsonData.TryGetValue("enhanceExp", out value))
            {
  item.EnhanceExp = (int)value;
            }
            if (jsonData.TryGetValue("enhanceLevel", out value))
            {
  item.EnhanceLevel = (int)value;
            }
            if (jsonData.TryGetValue("enhanceCount", out value))
            {
  item.EnhanceCount = (int)value;
            }
            if (jsonData.TryGetValue("locked", out value))
            {
  // Locked is the one value read through a bool conversion. Every other key in this method goes
  // through the int conversion.
  item.Locked = (bool)value;
            }
            
            return item;
        }
        
        /// <summary>
        /// Treats the input as an array and walks it by index up to Count, building one ItemInfo
        /// per element in the same order.
        /// </summary>
        public static List<ItemInfo> CreateList(LitJson.JsonData jsonData)
        {
            // Null input gives a null list, while an empty array gives an empty list. Callers must
            // handle both.
            if (jsonData == null) return null;

            List<ItemInfo> itemList =
  new List<ItemInfo>();
            
            for (int i = 0; i < jsonData.Count; i++)
            {
                // Because Create returns null for a null element, that element becomes a null
                // entry in the list instead of an exception.
                itemList.Add(Create(jsonData[i]));
            }
            
            return itemList;
        }
    }
}
