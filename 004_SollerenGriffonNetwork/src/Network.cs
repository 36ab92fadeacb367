/*
 * Defines client types for server responses and three record classes that move to and from LitJson
 * data: CommentInfo, FeedInfo and FlashnewsInfo. Each record class has a static Create that builds
 * a new instance from a JSON object. Create copies only the keys that are present. CreateList
 * applies Create to each element of a JSON array, in index order. ToString goes the other way and
 * writes the same keys as JSON text in a fixed order. The Response classes are bare field holders
 * that group these records with other info types such as UserInfo, RoomInfo and ItemInfo, and they
 * share no state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace Solleren.Griffon.Network
{
    /// <summary>
    /// The response classes from here down have public fields and no methods, so callers assign and
    /// read their fields directly, and every field starts at its default of null or 0.
    /// </summary>
    public class ClearStoryQuestResponse
    {
        public List<ItemInfo> ItemInfos;
        public List<StackedItemInfo> StackedItemInfos;
        public Int32 StoneCount;
    }

    public class ComebackResponse
    {
        public UserInfo UserInfo;
        public GuildInfo GuildInfo;
        public MemberInfo MasterInfo;
    }

    
    /// <summary>
    /// Each property only wraps its private backing field, so a set has no side effect and accepts
    /// any value, including a null string.
    /// </summary>
    [Serializable]
    public class CommentInfo {
        private Int32 _Id;
        public Int32 Id {
            get { return _Id; }
            set { _Id = value; }
        }
        private Int32 _BoardId;
        public Int32 BoardId {
            get { return _BoardId; }
            set { _BoardId = value; }
        }
        private String _Body;
        public String Body {
            get { return _Body; }
            set { _Body = value; }
        }
        private Int32 _Like;
        public Int32 Like {
            get { return _Like; }
            set { _Like = value; }
        }
        private Boolean _Liked;
        public Boolean Liked {
            get { return _Liked; }
            set { _Liked = value; }
        }
        private Int32 _AuthorId;
        public Int32 AuthorId {
            get { return _AuthorId; }
            set { _AuthorId = value; }
        }
        private String _AuthorName;
        public String AuthorName {
            get { return _AuthorName; }
            set { _AuthorName = value; }
        }
        /// <summary>
        /// CreatedAt is copied verbatim from the JSON number, and no time conversion happens in
        /// this class.
        /// </summary>
        private Int32 _CreatedAt;
        public Int32 CreatedAt {
            get { return _CreatedAt; }
            set { _CreatedAt = value; }
        }
    
        /// <summary>
        /// Produces JSON-like text in a fixed key order. String fields are written as escaped JSON
        /// strings, and a null Body or AuthorName is written as "", giving "body":"".
        /// </summary>
        public override String ToString () {
            // Each entry is a finished key:value pair, so the output keys follow this array's
            // order; for example Id 3, BoardId 7, Like 2 and Liked false give text starting
            // {"id":3,"boardId":7 and later "like":2,"liked":false.
            var s = new String[] {
                "\"id\":" + Id.ToString(),
                "\"boardId\":" + BoardId.ToString(),
                "\"body\":" + new JsonData(Body ?? "").ToJson(),
                "\"like\":" + Like.ToString(),
                "\"liked\":" + (Liked ? "true" : "false"),
                "\"authorId\":" + AuthorId.ToString(),
                "\"authorName\":" + new JsonData(AuthorName ?? "").ToJson(),
                "\"createdAt\":" + CreatedAt.ToString(),
            };
            // The pairs are joined with commas inside braces, with no spaces. The trailing comma
            // in the initializer adds no empty element, so the result never ends in ",}".
            return "{" + String.Join(",", s) + "}";
        }
    
        /// <summary>
        /// Every key is optional, and a missing key leaves the field at its default of 0, false or
        /// null, so an empty object yields Id 0 with Body and AuthorName null. A present key goes
        /// through LitJson's explicit cast, which throws when the JSON value holds another type,
        /// and nothing here catches that.
        /// </summary>
        public static CommentInfo Create(JsonData jsonData) {
            // The cast to object forces a reference comparison and bypasses any == operator
            // JsonData may define, so only a real null reference returns null here.
            if ((object)jsonData == null) {
                return null;
            }
            var n = new CommentInfo();
            // One out variable is reused for every lookup, and each branch reads it only right
            // after its own TryGetValue succeeded.
            JsonData raw;
            if (jsonData.TryGetValue("id", out raw)) {
                n.Id = (Int32)raw;
            }
            if (jsonData.TryGetValue("boardId", out raw)) {
                n.BoardId = (Int32)raw;
            }
            if (jsonData.TryGetValue("body", out raw)) {
                n.Body = (String)raw;
            }
            if (jsonData.TryGetValue("like", out raw)) {
                n.Like = (Int32)raw;
            }
            if (jsonData.TryGetValue("liked", out raw)) {
                n.Liked = (Boolean)raw;
            }
            if (jsonData.TryGetValue("authorId", out raw)) {
                n.AuthorId = (Int32)raw;
            }
            if (jsonData.TryGetValue("authorName", out raw)) {
                n.AuthorName = (String)raw;
            }
            if (jsonData.TryGetValue("createdAt", out raw)) {
                n.CreatedAt = (Int32)raw;
            }
            return n;
        }
    
        /// <summary>
        /// Builds a list in the array's order by calling Create on each element by index. A null
        /// argument returns null rather than an empty list, while an empty array returns an empty
        /// list, so callers must handle both results.
        /// </summary>
        public static List<CommentInfo> CreateList(JsonData jsonData) {
            if ((object)jsonData == null) {
                return null;
            }
            var l = new List<CommentInfo>();
            for (var i = 0; i < jsonData.Count; ++i) {
                // Create returns null for a null element, and that null is added as is, so the
                // list can hold null entries at the matching positions.
                l.Add(Create(jsonData[i]));
            }
            return l;
        }
    }

    public class CreateBoardResponse
    {
        public List<BoardInfo> Boards;
    }

    public class CreateCharacterResponse
    {
        public Int32 CharacterId;
    }

    public class CreateGuildBattleRoomResponse
    {
        public RoomInfo RoomInfo;
    }

    public class CreateGuildResponse
    {
        public UserInfo UserInfo;
        public GuildInfo GuildInfo;
        public MemberInfo MasterInfo;
    }

    public class CreateMockBattleRoomResponse
    {
        public RoomInfo RoomInfo;
        public List<RoomMemberInfo> RoomMemberInfos;
    }

    public class CreateNpcBattleRoomResponse
    {
        public RoomInfo RoomInfo;
    }

    public class CreateNpcBattleTutorialRoomResponse
    {
        public RoomInfo RoomInfo;
    }

    public class CreatePvPRoomResponse
    {
        public RoomInfo RoomInfo;
    }

    public class CreateRoomFromChannelResponse
    {
        public RoomInfo RoomInfo;
        public CharacterInfo CharacterInfo;
    }

    public class CreateRoomResponse
    {
        public RoomInfo RoomInfo;
        public CharacterInfo CharacterInfo;
    }

    public class DebugDistributeStackedItemResponse
    {
        public UserInfo UserInfo;
        public List<StackedItemInfo> StackeItemInfos;
    }

    public class DebugJoinGuildBattleRoomResponse
    {
        public String Token;
        public RoomInfo Info;
    }

    public class DebugJoinPvPRoomResponse
    {
        public String Token;
        public RoomInfo Info;
    }

    public class DebugLoginResponse
    {
        public String Token;
        public UserInfo UserInfo;
        public GuildInfo TransferGuildInfo;
        public MemberInfo TransferGuildMasterInfo;
        public List<GuildInfo> InvitationGuildInfos;
        public List<MemberInfo> InvitationGuildMasterInfos;
        public List<StackedItemInfo> StackeItemInfos;
    }

    public class DebugUpdateUserResponse
    {
        public UserInfo UserInfo;
    }

    public class DeleteBoardResponse
    {
    }

    public class DeleteOutgoingFriendRequestResponse
    {
    }

    public class DeletePrefixResponse
    {
        public ItemInfo ItemInfo;
    }

    public class DrawLotResponse
    {
        public UserInfo UserInfo;
        public CharacterInfo CharacterInfo;
        public List<LotResult> LotResult;
        public List<ItemInfo> ItemInfos;
        public List<ItemInfo> PresentItemInfos;
        public List<StackedItemInfo> StackedItemInfos;
        public List<TutorialProgression> TutorialProgressions;
        public Int32 LotteryProbabilityUpCoefficient;
        public Int32 NormalGold;
        public Int32 RareGold;
        public Int32 DrewAt;
    }

    public class EnhanceResponse
    {
        public ItemInfo ItemInfo;
        public Int32 PaymentGold;
        public String Goodness;
    }

    public class EnterAtomResponse
    {
        public AtomItem AtomItem;
    }

    public class EquipCostumeItemResponse
    {
        public CharacterInfo CharacterInfo;
    }

    public class EquipItemResponse
    {
        public CharacterInfo CharacterInfo;
    }

    public class EventResponse
    {
    }

    public class EvolutionResponse
    {
        public ItemInfo ItemInfo;
        public List<StackedItemInfo> StackedItemInfos;
        public Int32 PaymentGold;
    }

    public class ExchangeItemResponse
    {
        public UserInfo UserInfo;
        public List<StackedItemInfo> StackedItemInfos;
        public List<ItemInfo> ExchangedItemInfos;
        public StockInfo StockInfo;
        public String Message;
    }

    public class ExecuteCrystalResponse
    {
        public ItemInfo ItemInfo;
        public Int32 Crystal;
    }

    public class ExitRoomResponse
    {
    }

    /// <summary>
    /// The optional ids and codes are Nullable&lt;Int32&gt; so that an absent value can be told
    /// apart from 0. Id, Kind, TargetType and CreatedAt are plain Int32 and fall back to 0.
    /// </summary>
    [Serializable]
    public class FeedInfo {
        private Int32 _Id;
        public Int32 Id {
            get { return _Id; }
            set { _Id = value; }
        }
        private Int32 _Kind;
        public Int32 Kind {
            get { return _Kind; }
            set { _Kind = value; }
        }
        private String _Message;
        public String Message {
            get { return _Message; }
            set { _Message = value; }
        }
        private String _Detail;
        public String Detail {
            get { return _Detail; }
            set { _Detail = value; }
        }
        private Nullable<Int32> _MasterItemCode;
        public Nullable<Int32> MasterItemCode {
            get { return _MasterItemCode; }
            set { _MasterItemCode = value; }
        }
        private Nullable<Int32> _SenderUserId;
        public Nullable<Int32> SenderUserId {
            get { return _SenderUserId; }
            set { _SenderUserId = value; }
        }
        private Nullable<Int32> _SenderGuildId;
        public Nullable<Int32> SenderGuildId {
            get { return _SenderGuildId; }
            set { _SenderGuildId = value; }
        }
        private Nullable<Int32> _RoomId;
        public Nullable<Int32> RoomId {
            get { return _RoomId; }
            set { _RoomId = value; }
        }
        private Nullable<Int32> _RoomType;
        public Nullable<Int32> RoomType {
            get { return _RoomType; }
            set { _RoomType = value; }
        }
        private Nullable<Int32> _TargetId;
        public Nullable<Int32> TargetId {
            get { return _TargetId; }
            set { _TargetId = value; }
        }
        private Int32 _TargetType;
        public Int32 TargetType {
            get { return _TargetType; }
            set { _TargetType = value; }
        }
        private Nullable<Int32> _Priority;
        public Nullable<Int32> Priority {
            get { return _Priority; }
            set { _Priority = value; }
        }
        private Int32 _CreatedAt;
        public Int32 CreatedAt {
            get { return _CreatedAt; }
            set { _CreatedAt = value; }
        }
    
        public override String ToString () {
            // An empty nullable field is written as the bare token null, and a set one as its
            // number; for example MasterItemCode 12 with RoomId unset gives "masterItemCode":12
            // and "roomId":null. Message and Detail go through JsonData, so quotes and control
            // characters are escaped. A null string is written as "", so a later Create reads it
            // back as "" and not null.
            var s = new String[] {
                "\"id\":" + Id.ToString(),
                "\"kind\":" + Kind.ToString(),
                "\"message\":" + new JsonData(Message ?? "").ToJson(),
                "\"detail\":" + new JsonData(Detail ?? "").ToJson(),
                "\"masterItemCode\":" + (MasterItemCode.HasValue ? MasterItemCode.ToString() : "null"),
                "\"senderUserId\":" + (SenderUserId.HasValue ? SenderUserId.ToString() : "null"),
                "\"senderGuildId\":" + (SenderGuildId.HasValue ? SenderGuildId.ToString() : "null"),
                "\"roomId\":" + (RoomId.HasValue ? RoomId.ToString() : "null"),
                "\"roomType\":" + (RoomType.HasValue ? RoomType.ToString() : "null"),
                "\"targetId\":" + (TargetId.HasValue ? TargetId.ToString() : "null"),
                "\"targetType\":" + TargetType.ToString(),
                "\"priority\":" + (Priority.HasValue ? Priority.ToString() : "null"),
                "\"createdAt\":" + CreatedAt.ToString(),
            };
            return "{" + String.Join(",", s) + "}";
        }
    
        /// <summary>
        /// Copies key by key like CommentInfo.Create, but each nullable field also has an else
        /// branch that sets null.
        /// </summary>
        public static FeedInfo Create(JsonData jsonData) {
            if ((object)jsonData == null) {
                return null;
            }
            var n = new FeedInfo();
            JsonData raw;
            if (jsonData.TryGetValue("id", out raw)) {
                n.Id = (Int32)raw;
            }
            if (jsonData.TryGetValue("kind", out raw)) {
                n.Kind = (Int32)raw;
            }
            if (jsonData.TryGetValue("message", out raw)) {
                n.Message = (String)raw;
            }
            if (jsonData.TryGetValue("detail", out raw)) {
                n.Detail = (String)raw;
            }
            // A missing key assigns null, the value a new instance already holds, so an absent
            // code is never read as 0. A present key goes through the conversion from JsonData to
            // Nullable<Int32>.
            if (jsonData.TryGetValue("masterItemCode", out raw)) {
                n.MasterItemCode = (Nullable<Int32>)raw;
            } else {
                n.MasterItemCode = null;
            }
            if (jsonData.TryGetValue("senderUserId", out raw)) {
                n.SenderUserId = (Nullable<Int32>)raw;
            } else {
                n.SenderUserId = null;
            }
            if (jsonData.TryGetValue("senderGuildId", out raw)) {
                n.SenderGuildId = (Nullable<Int32>)raw;
            } else {
                n.SenderGuildId = null;
            }
            if (jsonData.TryGetValue("roomId", out raw)) {
                n.RoomId = (Nullable<Int32>)raw;
            } else {
                n.RoomId = null;
            }
            if (jsonData.TryGetValue("roomType", out raw)) {
                n.RoomType = (Nullable<Int32>)raw;
            } else {
                n.RoomType = null;
            }
            if (jsonData.TryGetValue("targetId", out raw)) {
                n.TargetId = (Nullable<Int32>)raw;
            } else {
                n.TargetId = null;
            }
            // TargetType is not nullable and has no else branch, so a missing key leaves it at 0
            // even though TargetId beside it stays null.
            if (jsonData.TryGetValue("targetType", out raw)) {
                n.TargetType = (Int32)raw;
            }
            if (jsonData.TryGetValue("priority", out raw)) {
                n.Priority = (Nullable<Int32>)raw;
            } else {
                n.Priority = null;
            }
            if (jsonData.TryGetValue("createdAt", out raw)) {
                n.CreatedAt = (Int32)raw;
            }
            return n;
        }
    
        /// <summary>
        /// Maps the array the same way as CommentInfo.CreateList: a null argument returns null, and
        /// null elements are kept in place.
        /// </summary>
        public static List<FeedInfo> CreateList(JsonData jsonData) {
            if ((object)jsonData == null) {
                return null;
            }
            var l = new List<FeedInfo>();
            for (var i = 0; i < jsonData.Count; ++i) {
                l.Add(Create(jsonData[i]));
            }
            return l;
        }
    }

    /// <summary>
    /// A single-field record with the same Create, CreateList and ToString pattern; ToString of a
    /// null Headline gives {"headline":""}.
    /// </summary>
    [Serializable]
    public class FlashnewsInfo {
        private String _Headline;
        public String Headline {
            get { return _Headline; }
            set { _Headline = value; }
        }
    
        public override String ToString () {
            var s = new String[] {
                "\"headline\":" + new JsonData(Headline ?? "").ToJson(),
            };
            return "{" + String.Join(",", s) + "}";
        }
    
        /// <summary>
        /// An object without a headline key still yields an instance, with Headline left null.
        /// </summary>
        public static FlashnewsInfo Create(JsonData jsonData) {
            if ((object)jsonData == null) {
                return null;
            }
            var n = new FlashnewsInfo();
            JsonData raw;
            if (jsonData.TryGetValue("headline", out raw)) {
                n.Headline = (String)raw;
            }
            return n;
        }
    
        public static List<FlashnewsInfo> CreateList(JsonData jsonData) {
            if ((object)jsonData == null) {
                return null;
            }
            var l = new List<FlashnewsInfo>();
            for (var i = 0; i < jsonData.Count; ++i) {
                l.Add(Create(jsonData[i]));
            }
            return l;
        }
    }

    /// <summary>
    /// The list field stays null until assigned, which callers have to tell apart from an empty
    /// list.
    /// </summary>
    public class FlashnewsResponse
    {
        public List<FlashnewsInfo> FlashnewsInfos;
    }
}
