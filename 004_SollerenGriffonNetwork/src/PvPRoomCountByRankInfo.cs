/*
 * Holds five integer counters, one per rank tier, and converts them between LitJson data and JSON
 * text. Create reads each of the five camelCase keys independently, and ToString writes them back
 * under the same names in the same order. The class has no CreateList, so only single objects are
 * converted here.
 */
using System;
using LitJson;


namespace Solleren.Griffon.Network
{
    [Serializable]
    public class PvPRoomCountByRankInfo
    {
        private Int32 _Beginner;
        private Int32 _Middle;
        private Int32 _Advanced;
        private Int32 _Expert;
        private Int32 _SuperExpert;
    
        /// <summary>
        /// Create uses this constructor, so all counters start at 0 before any keys are read.
        /// </summary>
        public PvPRoomCountByRankInfo()
        {
        }
    
        public Int32 Beginner
        {
            get { return _Beginner; }
            set { _Beginner = value; }
        }
    
        public Int32 Middle
        {
            get { return _Middle; }
            set { _Middle = value; }
        }
    
        public Int32 Advanced
        {
            get { return _Advanced; }
            set { _Advanced = value; }
        }
    
        public Int32 Expert
        {
            get { return _Expert; }
            set { _Expert = value; }
        }
    
        public Int32 SuperExpert
        {
            get { return _SuperExpert; }
            set { _SuperExpert = value; }
        }
    
        /// <summary>
        /// For example, counts 4, 2, 0, 1 and 0 give
        /// {"beginner":4,"middle":2,"advanced":0,"expert":1,"superExpert":0}.
        /// </summary>
        public override string ToString()
        {
            string[] array = new string[] {
                "\"beginner\":" + Beginner,
                "\"middle\":" + Middle,
                "\"advanced\":" + Advanced,
                "\"expert\":" + Expert,
                "\"superExpert\":" + SuperExpert
            };
    
            return "{" + String.Join(",", array) + "}";
        }
    
        public static PvPRoomCountByRankInfo Create(JsonData jsonData)
        {
            // A null input returns null, but any non-null object yields an entity, even when it
            // holds none of the keys.
            if (jsonData == null)
            {
                return null;
            }
    
            PvPRoomCountByRankInfo entity = new PvPRoomCountByRankInfo();
    
            JsonData objectForBeginner;
            // Each absent key leaves its counter at 0, so a missing tier cannot be told apart from
            // a tier reported as zero.
            if (jsonData.TryGetValue("beginner", out objectForBeginner))
            {
                entity.Beginner = (Int32)objectForBeginner;    
            }
            JsonData objectForMiddle;
            if (jsonData.TryGetValue("middle", out objectForMiddle))
            {
                entity.Middle = (Int32)objectForMiddle;    
            }
            JsonData objectForAdvanced;
            if (jsonData.TryGetValue("advanced", out objectForAdvanced))
            {
                entity.Advanced = (Int32)objectForAdvanced;    
            }
            JsonData objectForExpert;
            if (jsonData.TryGetValue("expert", out objectForExpert))
            {
                entity.Expert = (Int32)objectForExpert;    
            }
            JsonData objectForSuperExpert;
            if (jsonData.TryGetValue("superExpert", out objectForSuperExpert))
            {
                entity.SuperExpert = (Int32)objectForSuperExpert;    
            }    
    
            return entity;
        }
    }
}
