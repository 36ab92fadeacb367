/*
 * Holds one passive skill entry (a code, a level and a selected flag) and converts it to and from
 * LitJson data. Create reads one JSON object, CreateList maps an array through Create element by
 * element, and ToString writes the same three keys back out as JSON text.
 */
using System;
using System.Collections.Generic;
using LitJson;


namespace Solleren.Griffon.Network
{
    [Serializable]
    public class PassiveSkillInfo
    {
        private Int32 _Code;
        private Int32 _Level;
        private bool _Selected;
    
        public PassiveSkillInfo()
        {
        }
    
        /// <summary>
        /// The parameterless constructor instead leaves Code and Level at 0 and Selected false,
        /// which is what Create keeps for any missing key.
        /// </summary>
        public PassiveSkillInfo(Int32 code, Int32 level, bool selected)
        {
            Code = code;
            Level = level;
            Selected = selected;
        }
    
        public Int32 Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
    
        public Int32 Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
    
        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }
    
        /// <summary>
        /// Writes the same keys that Create reads, so the output can be parsed back; for example
        /// Code 5, Level 2 and Selected true give {"code":5,"level":2,"selected":true}.
        /// </summary>
        public override string ToString()
        {
            string[] array = new string[] {
                "\"code\":" + Code,
                "\"level\":" + Level,
                "\"selected\":" + (Selected ? "true" : "false")
            };
    
            return "{" + String.Join(",", array) + "}";
        }
    
        public static PassiveSkillInfo Create(JsonData jsonData)
        {
            // A null input gives a null result, not an empty entity.
            if (jsonData == null)
            {
                return null;
            }
    
            PassiveSkillInfo entity = new PassiveSkillInfo();
    
            JsonData objectForCode;
            // Each key is optional, and an absent key leaves its property at the default of 0 or
            // false.
            if (jsonData.TryGetValue("code", out objectForCode))
            {
                entity.Code = (Int32)objectForCode;    
            }
            JsonData objectForLevel;
            if (jsonData.TryGetValue("level", out objectForLevel))
            {
                entity.Level = (Int32)objectForLevel;    
            }
            JsonData objectForSelected;
            if (jsonData.TryGetValue("selected", out objectForSelected))
            {
                entity.Selected = (bool)objectForSelected;    
            }    
    
            return entity;
        }
    
        public static List<PassiveSkillInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
    
            List<PassiveSkillInfo> list = new List<PassiveSkillInfo>();
            // Each element goes through Create, so a null element adds a null entry, and an empty
            // array yields an empty list.
            for (int i = 0; i < jsonData.Count; i++)
            {
                list.Add(Create(jsonData[i]));
            }
    
            return list;
        }
    }
}
