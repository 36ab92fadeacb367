/*
 * Holds one member's entry in a room as ten plain fields and converts it between LitJson data and
 * JSON text. Create reads each field from a JsonData object only when its key is present, so
 * missing keys leave the defaults of zero or null. CreateList applies Create to every element of
 * an array. ToString writes the same camelCase keys that Create reads, so its output, once parsed
 * by LitJson, can be passed back into Create.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    [Serializable]
    public class RoomMemberInfo
    {
        private int _roomId;
        private int _slot;
        private int _characterId;
        private int _state;
        private int _jobCode;
        private int _level;
        private int _joinedAt;
        private string _name;
        private int _fame;
        private int _potential;

        // RoomId
        public int RoomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        // Slot
        public int Slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        // CharacterId
        public int CharacterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }

        // State
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        // JobCode
        public int JobCode
        {
            get { return _jobCode; }
            set { _jobCode = value; }
        }

        // Level
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        // JoinedAt
        public int JoinedAt
        {
            get { return _joinedAt; }
            set { _joinedAt = value; }
        }

        // Name
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // Fame
        public int Fame
        {
            get { return _fame; }
            set { _fame = value; }
        }

        // Potential
        public int Potential
        {
            get { return _potential; }
            set { _potential = value; }
        }

        public override string ToString()
        {
            // Builds JSON by plain concatenation; Name is written as an escaped JSON string, and a
            // null Name becomes an empty string, not null.
            var args = new List<string>
            {
                "\"roomId\":" + RoomId,
                "\"slot\":" + Slot,
                "\"characterId\":" + CharacterId,
                "\"state\":" + State,
                "\"jobCode\":" + JobCode,
                "\"level\":" + Level,
                "\"joinedAt\":" + JoinedAt,
                "\"name\":" + new JsonData(Name ?? "").ToJson(),
                "\"fame\":" + Fame,
                "\"potential\":" + Potential,
            };
            // Joins the pairs with commas inside braces and adds no spaces. For example RoomId 5,
            // Slot 2, Name "A" and the rest zero give
            // {"roomId":5,"slot":2,"characterId":0,...,"name":"A","fame":0,"potential":0}.
            return "{" + string.Join(",", args.ToArray()) + "}";	
        }

        /// <summary>
        /// Returns null for a null input; otherwise it returns a new object whose fields come from
        /// the keys that are present. Each (int) or (string) cast uses LitJson's explicit
        /// conversion, which expects the value to already hold that JSON type.
        /// </summary>
        public static RoomMemberInfo Create(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            // Starts from the defaults, with every int at 0 and Name null, and any absent key
            // leaves its field at that value.
            var result = new RoomMemberInfo();

            // One out variable serves every lookup; each TryGetValue overwrites it, so it is only
            // read inside the branch whose lookup succeeded.
            JsonData innerJsonData;
            // RoomId
            if (jsonData.TryGetValue("roomId", out innerJsonData))
            {
                 result.RoomId = (int)innerJsonData;
            }
            // Slot
            if (jsonData.TryGetValue("slot", out innerJsonData))
            {
                 result.Slot = (int)innerJsonData;
            }
            // CharacterId
            if (jsonData.TryGetValue("characterId", out innerJsonData))
            {
                 result.CharacterId = (int)innerJsonData;
            }
            // State
            if (jsonData.TryGetValue("state", out innerJsonData))
            {
                 result.State = (int)innerJsonData;
            }
            // JobCode
            if (jsonData.TryGetValue("jobCode", out innerJsonData))
            {
                 result.JobCode = (int)innerJsonData;
            }
            // Level
            if (jsonData.TryGetValue("level", out innerJsonData))
            {
                 result.Level = (int)innerJsonData;
            }
            // JoinedAt
            if (jsonData.TryGetValue("joinedAt", out innerJsonData))
            {
                 result.JoinedAt = (int)innerJsonData;
            }
            // Name
            if (jsonData.TryGetValue("name", out innerJsonData))
            {
                 // On a round trip, a member whose Name was null is written by ToString as "", so
                 // Create then sets Name to the empty string, not null.
                 result.Name = (string)innerJsonData;
            }
            // Fame
            if (jsonData.TryGetValue("fame", out innerJsonData))
            {
                 result.Fame = (int)innerJsonData;
            }
            // Potential
            if (jsonData.TryGetValue("potential", out innerJsonData))
            {
                 result.Potential = (int)innerJsonData;
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null input and an empty list for an empty array. Elements are visited
        /// by index from 0 to Count - 1, which keeps their order, and each goes through Create, so
        /// a null element yields a null entry.
        /// </summary>
        public static List<RoomMemberInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new List<RoomMemberInfo>();
            for (var i = 0; i < jsonData.Count; i++)
            {
                result.Add(Create(jsonData[i]));
            }
            return result;
        }
    }
}
