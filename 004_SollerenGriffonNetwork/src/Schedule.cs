/*
 * Represents one schedule entry with begin and end values, a code, a kind, an effect and a
 * description, read from LitJson data and written back as JSON. Create fills only the fields whose
 * keys are present, CreateList maps an array through Create, and ToString emits the same keys so
 * its output can be parsed back.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    [Serializable]
    public class Schedule
    {
        /// <summary>
        /// Both values are stored exactly as received, and no code here compares BeginAt with
        /// EndAt, so any ordering between them is up to the callers.
        /// </summary>
        private int _beginAt;
        private int _endAt;
        private int _code;
        private int _kind;
        private int _effect;
        private string _description;

        // BeginAt
        public int BeginAt
        {
            get { return _beginAt; }
            set { _beginAt = value; }
        }

        // EndAt
        public int EndAt
        {
            get { return _endAt; }
            set { _endAt = value; }
        }

        // Code
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        // Kind
        public int Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        // Effect
        public int Effect
        {
            get { return _effect; }
            set { _effect = value; }
        }

        // Description
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The description is written as an escaped JSON string, so quotes in it keep the JSON output
        /// valid, and a null Description prints as "".
        /// </summary>
        public override string ToString()
        {
            var args = new List<string>
            {
                "\"beginAt\":" + BeginAt,
                "\"endAt\":" + EndAt,
                "\"code\":" + Code,
                "\"kind\":" + Kind,
                "\"effect\":" + Effect,
                "\"description\":" + new JsonData(Description ?? "").ToJson(),
            };
            // Six pairs are joined by commas inside braces. For example BeginAt 100, EndAt 200,
            // Code 3 and a null Description give
            // {"beginAt":100,"endAt":200,"code":3,"kind":0,"effect":0,"description":""}.
            return "{" + string.Join(",", args.ToArray()) + "}";	
        }

        /// <summary>
        /// Returns null only for a null input. Any absent key leaves its field at 0, or at null for
        /// Description, and a null Description read back from ToString output becomes "".
        /// </summary>
        public static Schedule Create(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new Schedule();

            JsonData innerJsonData;
            // BeginAt
            if (jsonData.TryGetValue("beginAt", out innerJsonData))
            {
                 result.BeginAt = (int)innerJsonData;
            }
            // EndAt
            if (jsonData.TryGetValue("endAt", out innerJsonData))
            {
                 result.EndAt = (int)innerJsonData;
            }
            // Code
            if (jsonData.TryGetValue("code", out innerJsonData))
            {
                 result.Code = (int)innerJsonData;
            }
            // Kind
            if (jsonData.TryGetValue("kind", out innerJsonData))
            {
                 result.Kind = (int)innerJsonData;
            }
            // Effect
            if (jsonData.TryGetValue("effect", out innerJsonData))
            {
                 result.Effect = (int)innerJsonData;
            }
            // Description
            if (jsonData.TryGetValue("description", out innerJsonData))
            {
                 result.Description = (string)innerJsonData;
            }

            return result;
        }

        /// <summary>
        /// Maps each array element through Create in index order; a null input gives null and an
        /// empty array gives an empty list.
        /// </summary>
        public static List<Schedule> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            var result = new List<Schedule>();
            for (var i = 0; i < jsonData.Count; i++)
            {
                result.Add(Create(jsonData[i]));
            }
            return result;
        }
    }
}
