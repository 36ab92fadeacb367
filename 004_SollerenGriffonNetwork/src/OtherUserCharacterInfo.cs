/*
 * Turns one JSON object describing a character into an OtherUserCharacterInfo, and turns that
 * object back into a compact JSON-style string. Create looks up each camel-case key on its own, so
 * a missing key leaves that member at its default. CreateList applies Create to each element of a
 * JSON array in index order. ToString writes the same keys in the same order that Create reads
 * them, so its output can be parsed and passed back to Create. No state is shared and no call
 * order is needed, because every property just reads and writes its private backing field.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// With [Serializable], runtime serializers that work on fields store the private f_ fields
    /// rather than the properties, so renaming a backing field changes the stored member name even
    /// if the property keeps its name.
    /// </summary>
    [Serializable]
    public class OtherUserCharacterInfo
    {
        /// <summary>
        /// Create fills this from the "id" key and leaves it at 0 when the key is absent, so a 0
        /// here cannot be told apart from a missing id.
        /// </summary>
        private int f_Id;
        
        public int Id
        {
            get { return f_Id; }
            set { f_Id = value; }
        }
        
        /// <summary>
        /// This is the only reference-typed member. It stays null when Create finds no "name" key,
        /// while every int member falls back to 0.
        /// </summary>
        private string f_Name;
        
        public string Name
        {
            get { return f_Name; }
            set { f_Name = value; }
        }
        
        /// <summary>
        /// Gender through Face are plain ints with no range check, so any value the setter or
        /// Create receives is kept as it is.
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
        
        private int f_Experience;
        
        public int Experience
        {
            get { return f_Experience; }
            set { f_Experience = value; }
        }
        
        private int f_Level;
        
        public int Level
        {
            get { return f_Level; }
            set { f_Level = value; }
        }
        
        /// <summary>
        /// No link to Level, Vitality or any other stat is enforced here, so each value is stored
        /// exactly as received.
        /// </summary>
        private int f_MaxHp;
        
        public int MaxHp
        {
            get { return f_MaxHp; }
            set { f_MaxHp = value; }
        }
        
        private int f_Strength;
        
        public int Strength
        {
            get { return f_Strength; }
            set { f_Strength = value; }
        }
        
        private int f_MAttack;
        
        public int MAttack
        {
            get { return f_MAttack; }
            set { f_MAttack = value; }
        }
        
        private int f_Vitality;
        
        public int Vitality
        {
            get { return f_Vitality; }
            set { f_Vitality = value; }
        }
        
        private int f_MDefence;
        
        public int MDefence
        {
            get { return f_MDefence; }
            set { f_MDefence = value; }
        }
        
        private int f_Dexterity;
        
        public int Dexterity
        {
            get { return f_Dexterity; }
            set { f_Dexterity = value; }
        }
        
        private int f_Agility;
        
        public int Agility
        {
            get { return f_Agility; }
            set { f_Agility = value; }
        }
        
        private int f_Intelligence;
        
        public int Intelligence
        {
            get { return f_Intelligence; }
            set { f_Intelligence = value; }
        }
        
        /// <summary>
        /// Each of the four slots, EquipHead through EquipAccessory2, is a single int, and each
        /// uses the same JSON key name as the matching member of OtherUserInfo.
        /// </summary>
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
        /// This is an int, not a bool, so Create reads it with the int cast and ToString writes it
        /// as a bare number, never as true or false.
        /// </summary>
        private int f_ShowToggleableEquipment;
        
        public int ShowToggleableEquipment
        {
            get { return f_ShowToggleableEquipment; }
            set { f_ShowToggleableEquipment = value; }
        }
        
        /// <summary>
        /// Create stores this value as received, and nothing here computes it from the stat
        /// members.
        /// </summary>
        private int f_TotalPower;
        
        public int TotalPower
        {
            get { return f_TotalPower; }
            set { f_TotalPower = value; }
        }
        
        private int f_Potential;
        
        public int Potential
        {
            get { return f_Potential; }
            set { f_Potential = value; }
        }
        
        public override string ToString()
        {
            // The output follows the JSON shape of the reply, with the keys in the order they are
            // read in Create. Name is written as an escaped JSON string, so a quote or backslash in
            // it keeps the JSON valid. A null Name prints as "name":"".
            string[] elements = new string[]
            {
                "\"id\":" + Id.ToString(),
                "\"name\":" + new JsonData(Name ?? "").ToJson(),
                "\"gender\":" + Gender.ToString(),
                "\"hairstyle\":" + Hairstyle.ToString(),
                "\"haircolor\":" + Haircolor.ToString(),
                "\"face\":" + Face.ToString(),
                "\"jobCode\":" + JobCode.ToString(),
                "\"experience\":" + Experience.ToString(),
                "\"level\":" + Level.ToString(),
                "\"maxHp\":" + MaxHp.ToString(),
                "\"strength\":" + Strength.ToString(),
                "\"mAttack\":" + MAttack.ToString(),
                "\"vitality\":" + Vitality.ToString(),
                "\"mDefence\":" + MDefence.ToString(),
                "\"dexterity\":" + Dexterity.ToString(),
                "\"agility\":" + Agility.ToString(),
                "\"intelligence\":" + Intelligence.ToString(),
                "\"equipHead\":" + EquipHead.ToString(),
                "\"equipBody\":" + EquipBody.ToString(),
                "\"equipAccessory1\":" + EquipAccessory1.ToString(),
                "\"equipAccessory2\":" + EquipAccessory2.ToString(),
                "\"showToggleableEquipment\":" + ShowToggleableEquipment.ToString(),
                "\"totalPower\":" + TotalPower.ToString(),
                "\"potential\":" + Potential.ToString()
            };
            // The pairs are joined with commas and no spaces inside one pair of braces. A new
            // instance gives {"id":0,"name":"","gender":0 and then every remaining key at 0.
            return "{" + string.Join(",", elements) + "}";
        }
        
        /// <summary>
        /// Builds an instance by probing each key with TryGetValue and casting only the values it
        /// finds. Keys may be missing or in any order, and extra keys are ignored. For example,
        /// {"id":5,"level":3} gives Id 5, Level 3, a null Name and 0 for every other int.
        /// </summary>
        public static OtherUserCharacterInfo Create(JsonData jsonData)
        {
            // A null argument returns null rather than an empty instance, so callers have to check
            // the result for null.
            if (jsonData == null)
            {
                return null;
            }
            
            // The new instance starts with every int at 0 and Name at null. Each block below
            // overwrites one member only if its key is present.
            OtherUserCharacterInfo instance = new OtherUserCharacterInfo();
            
            JsonData jsonDataId;
            // TryGetValue reports through its return value whether the key exists, so a missing
            // "id" skips the assignment instead of failing.
            if (jsonData.TryGetValue("id", out jsonDataId))
            {
                instance.Id = (int)jsonDataId;
            }
            
            JsonData jsonDataName;
            if (jsonData.TryGetValue("name", out jsonDataName))
            {
                // This is the only string cast in Create; every other key goes through the int
                // cast.
                instance.Name = (string)jsonDataName;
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
            
            JsonData jsonDataExperience;
            if (jsonData.TryGetValue("experience", out jsonDataExperience))
            {
                instance.Experience = (int)jsonDataExperience;
            }
            
            JsonData jsonDataLevel;
            if (jsonData.TryGetValue("level", out jsonDataLevel))
            {
                instance.Level = (int)jsonDataLevel;
            }
            
            JsonData jsonDataMaxHp;
            if (jsonData.TryGetValue("maxHp", out jsonDataMaxHp))
            {
                instance.MaxHp = (int)jsonDataMaxHp;
            }
            
            JsonData jsonDataStrength;
            if (jsonData.TryGetValue("strength", out jsonDataStrength))
            {
                instance.Strength = (int)jsonDataStrength;
            }
            
            JsonData jsonDataMAttack;
            if (jsonData.TryGetValue("mAttack", out jsonDataMAttack))
            {
                instance.MAttack = (int)jsonDataMAttack;
            }
            
            JsonData jsonDataVitality;
            if (jsonData.TryGetValue("vitality", out jsonDataVitality))
            {
                instance.Vitality = (int)jsonDataVitality;
            }
            
            JsonData jsonDataMDefence;
            if (jsonData.TryGetValue("mDefence", out jsonDataMDefence))
            {
                instance.MDefence = (int)jsonDataMDefence;
            }
            
            JsonData jsonDataDexterity;
            if (jsonData.TryGetValue("dexterity", out jsonDataDexterity))
            {
                instance.Dexterity = (int)jsonDataDexterity;
            }
            
            JsonData jsonDataAgility;
            if (jsonData.TryGetValue("agility", out jsonDataAgility))
            {
                instance.Agility = (int)jsonDataAgility;
            }
            
            JsonData jsonDataIntelligence;
            if (jsonData.TryGetValue("intelligence", out jsonDataIntelligence))
            {
                instance.Intelligence = (int)jsonDataIntelligence;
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
            
            JsonData jsonDataShowToggleableEquipment;
            // This key is read with the int cast like the other numeric keys, which matches the
            // int type of the property.
            if (jsonData.TryGetValue("showToggleableEquipment", out jsonDataShowToggleableEquipment))
            {
                instance.ShowToggleableEquipment = (int)jsonDataShowToggleableEquipment;
            }
            
            JsonData jsonDataTotalPower;
            if (jsonData.TryGetValue("totalPower", out jsonDataTotalPower))
            {
                instance.TotalPower = (int)jsonDataTotalPower;
            }
            
            JsonData jsonDataPotential;
            if (jsonData.TryGetValue("potential", out jsonDataPotential))
            {
                instance.Potential = (int)jsonDataPotential;
            }
            
            // The instance is returned even when no key matched, so an empty object {} gives a
            // non-null instance with all defaults, unlike a null argument.
            return instance;
        }
        
        /// <summary>
        /// Maps a JSON array to a list in the same order, calling Create once per element. It reads
        /// jsonData by Count and index, so it expects an array-shaped value.
        /// </summary>
        public static List<OtherUserCharacterInfo> CreateList(JsonData jsonData)
        {
            // Null input returns null, but an empty array returns an empty list, so callers can
            // tell a missing list from a list with no entries.
            if (jsonData == null)
            {
                return null;
            }
            
            List<OtherUserCharacterInfo> list = new List<OtherUserCharacterInfo>();
            // Count is read on each pass, and i runs from 0 to Count - 1. With three elements,
            // Create runs for indexes 0, 1 and 2.
            for (int i = 0; i < jsonData.Count; i++)
            {
                // If an element comes back as null, Create returns null and that null is still
                // added, so the list keeps the array's length and positions.
                list.Add(Create(jsonData[i]));
            }
            
            return list;
        }
        
    }
}
