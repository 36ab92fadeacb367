/*
 * Holds one term record of guild PvP play: five values that always have a value (game, beginAt,
 * endAt, kind and the closed flag) and four nullable counters. Create reads them from a LitJson
 * object, CreateList maps an array through Create, and ToString writes JSON text with the same
 * keys. The nullable counters behave differently from the rest: an absent key becomes null and
 * ToString prints null for it, whereas absent non-nullable keys become 0 or false.
 */
using System;
using System.Collections.Generic;
using LitJson;


namespace Solleren.Griffon.Network
{
    [Serializable]
    public class PvpGuildTermRecordInfo
    {
        private Int32 _Game;
        private Int32 _BeginAt;
        private Int32 _EndAt;
        private Int32 _Kind;
        private bool _Closed;
        /// <summary>
        /// Because the field is nullable, an unreported count stays distinct from 0; Games, Wins
        /// and Losses work the same way.
        /// </summary>
        private Int32? _Participants;
        private Int32? _Games;
        private Int32? _Wins;
        private Int32? _Losses;
    
        public PvpGuildTermRecordInfo()
        {
        }
    
    
        public Int32 Game
        {
            get { return _Game; }
            set { _Game = value; }
        }
    
        public Int32 BeginAt
        {
            get { return _BeginAt; }
            set { _BeginAt = value; }
        }
    
        public Int32 EndAt
        {
            get { return _EndAt; }
            set { _EndAt = value; }
        }
    
        public Int32 Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }
    
        public bool Closed
        {
            get { return _Closed; }
            set { _Closed = value; }
        }
    
        public Int32? Participants
        {
            get { return _Participants; }
            set { _Participants = value; }
        }
    
        public Int32? Games
        {
            get { return _Games; }
            set { _Games = value; }
        }
    
        public Int32? Wins
        {
            get { return _Wins; }
            set { _Wins = value; }
        }
    
        public Int32? Losses
        {
            get { return _Losses; }
            set { _Losses = value; }
        }
    
        /// <summary>
        /// Nullable values without a value print as the literal null, which keeps the text valid
        /// JSON; for example Wins 3 with Losses unset gives "wins":3,"losses":null.
        /// </summary>
        public override string ToString()
        {
            string[] array = new string[] {
                "\"game\":" + Game,
                "\"beginAt\":" + BeginAt,
                "\"endAt\":" + EndAt,
                "\"kind\":" + Kind,
                "\"closed\":" + (Closed ? "true" : "false"),
                "\"participants\":" + (Participants.HasValue ? Participants.ToString() : "null"),
                "\"games\":" + (Games.HasValue ? Games.ToString() : "null"),
                "\"wins\":" + (Wins.HasValue ? Wins.ToString() : "null"),
                "\"losses\":" + (Losses.HasValue ? Losses.ToString() : "null")
            };
    
            return "{" + String.Join(",", array) + "}";
        }
    
        public static PvpGuildTermRecordInfo Create(JsonData jsonData)
        {
            // A null input returns null, not an empty record.
            if (jsonData == null)
            {
                return null;
            }
    
            // The new record starts with all nullable counters unset and the other fields at 0 or
            // false before any keys are applied.
            PvpGuildTermRecordInfo entity = new PvpGuildTermRecordInfo();
    
            JsonData objectForGame;
            // A missing non-nullable key leaves 0 or false, which cannot be told apart from a real
            // zero or false.
            if (jsonData.TryGetValue("game", out objectForGame))
            {
                entity.Game = (Int32)objectForGame;    
            }
            JsonData objectForBeginAt;
            if (jsonData.TryGetValue("beginAt", out objectForBeginAt))
            {
                entity.BeginAt = (Int32)objectForBeginAt;    
            }
            JsonData objectForEndAt;
            if (jsonData.TryGetValue("endAt", out objectForEndAt))
            {
                entity.EndAt = (Int32)objectForEndAt;    
            }
            JsonData objectForKind;
            // Kind is copied as a raw integer with no range check, so any value the JSON holds is
            // accepted.
            if (jsonData.TryGetValue("kind", out objectForKind))
            {
                entity.Kind = (Int32)objectForKind;    
            }
            JsonData objectForClosed;
            if (jsonData.TryGetValue("closed", out objectForClosed))
            {
                entity.Closed = (bool)objectForClosed;    
            }
            
            JsonData objectForParticipants;
            // A present key has its value cast to Int32?, and an absent key sets the property to
            // null explicitly, so a missing count reads as no value rather than 0.
            if (jsonData.TryGetValue("participants", out objectForParticipants))
            {
                entity.Participants = (Int32?)objectForParticipants;
            }
            else
            {
                entity.Participants = null;
            }
            
            JsonData objectForGames;
            if (jsonData.TryGetValue("games", out objectForGames))
            {
                entity.Games = (Int32?)objectForGames;
            }
            else
            {
                entity.Games = null;
            }
            
            JsonData objectForWins;
            if (jsonData.TryGetValue("wins", out objectForWins))
            {
                entity.Wins = (Int32?)objectForWins;
            }
            else
            {
                entity.Wins = null;
            }
            
            JsonData objectForLosses;
            if (jsonData.TryGetValue("losses", out objectForLosses))
            {
                entity.Losses = (Int32?)objectForLosses;
            }
            else
            {
                entity.Losses = null;
            }
              
    
            return entity;
        }
    
        public static List<PvpGuildTermRecordInfo> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
    
            List<PvpGuildTermRecordInfo> list = new List<PvpGuildTermRecordInfo>();
            // Elements pass through Create one by one, so a null element adds a null entry, and an
            // empty array gives an empty list.
            for (int i = 0; i < jsonData.Count; i++)
            {
                list.Add(Create(jsonData[i]));
            }
    
            return list;
        }
    }
}
