/*
 * Holds one setting as three strings, key, type and value, and converts it between LitJson data
 * and JSON text. Create reads each string only when its key is present, CreateList maps an array
 * through Create, and ToString writes the same keys.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    [Serializable]
    public class SettingInfo
    {
        /// <summary>
        /// All three are kept as strings, and nothing here converts Value according to Type, so any
        /// parsing of Value is left to the callers.
        /// </summary>
        private string _key;
        private string _type;
        private string _value;

        // Key
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        // Type
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        // Value
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// All three fields are written as escaped JSON strings, so a null value prints
        /// as "" and a quote in Value keeps the JSON valid.
        /// </summary>
        public override string ToString()
        {
            var args = new List<string>
            {
                "\"key\":" + new JsonData(Key ?? "").ToJson(),
                "\"type\":" + new JsonData(Type ?? "").ToJson(),
                "\"value\":" + new JsonData(Value ?? "").ToJson(),
            };
            return "{" + string.Join(",", args.ToArray()) + "}";	
        }

        /// <summary>
        /// Returns null for a null input. Absent keys leave their strings null, but ToString prints
        /// a null as "", so after a round trip that field comes back as the empty string.
        /// </summary>
        public static SettingInfo Create(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new SettingInfo();

            JsonData innerJsonData;
            // Key
            if (jsonData.TryGetValue("key", out innerJsonData))
            {
                 result.Key = (string)innerJsonData;
            }
            // Type
            if (jsonData.TryGetValue("type", out innerJsonData))
            {
                 result.Type = (string)innerJsonData;
            }
            // Value
            if (jsonData.TryGetValue("value", out innerJsonData))
            {
                 result.Value = (string)innerJsonData;
            }

            return result;
        }

        /// <summary>
        /// A null input gives null; otherwise the list has one entry per array element, in array
        /// order.
        /// </summary>
        public static List<SettingInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new List<SettingInfo>();
            for (var i = 0; i < jsonData.Count; i++)
            {
                result.Add(Create(jsonData[i]));
            }
            return result;
        }
    }
}
