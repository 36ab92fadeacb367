/*
 * Turns one raw server record row into a display-ready match result. The row's ids, points, guild
 * and alliance names and battle ranks are copied, with strings passed through
 * Database.ConvSVString. Its four fixed "Member" and four "Opponent" slots are turned into two
 * lists of Member objects. Update can be called again on the same instance; it clears both lists
 * first, so the lists always hold only the latest row's members. Dispose only empties the lists.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// 対戦履歴情報
    /// </summary>
    public class PvpMatchRecordInfo : IDisposable
    {
        /// <summary>
        /// コンストラクタ（リスト追加を想定したデフォルトコンストラクタ）
        /// </summary>
        public PvpMatchRecordInfo()
        {
            // Both lists are created here so that Update and Dispose can call Clear without a null
            // check. The second constructor relies on this through this().
            FriendMembers = new List<Member>();     //メンバー
            OpponentMembers = new List<Member>();   //対戦メンバー
        }

        /// <summary>
        /// コンストラクタ（デバッグ用でサーバーから受け取った情報と同じフォーマットで初期データ入力したい時）
        /// </summary>
        public PvpMatchRecordInfo(PvpRoomRecordInfo info) : this()
        {
            // Construction from a row runs the same path as a later refresh, so both give the same
            // state.
            Update(info);
        }

        /// <summary>
        /// 対戦番号
        /// </summary>
        public int MatchIndex { get; private set; }

        /// <summary>
        /// 自分の勝ち点
        /// </summary>
        public int FriendPoint { get; private set; }

        /// <summary>
        /// 相手の勝ち点
        /// </summary>
        public int OpponentPoint { get; private set; }

        /// <summary>
        /// 自部屋のチーム名
        /// </summary>
        public string FriendRoomName { get; private set; }

        /// <summary>
        /// 相手部屋のチーム名
        /// </summary>
        public string OpponentRoomName { get; private set; }

        /// <summary>
        /// 勝敗
        /// </summary>
        public bool isWin { get; private set; }

        /// <summary>
        /// 自分のメンバー情報
        /// </summary>
        public List<Member> FriendMembers { get; private set; }

        /// <summary>
        /// 相手のメンバー情報
        /// </summary>
        public List<Member> OpponentMembers { get; private set; }

        /// <summary>
        /// ギルド名
        /// </summary>
        public string GuildName { get; private set; }

        /// <summary>
        /// 同盟名
        /// </summary>
        public string AllianceName { get; private set; }

        /// <summary>
        /// 相手ギルド名
        /// </summary>
        public string OpponentGuildName { get; private set; }

        /// <summary>
        /// 相手の同盟名
        /// </summary>
        public string OpponentAllianceName { get; private set; }

        /// <summary>
        /// クエリ同士を戦わせた時の勝敗
        /// </summary>
        public BATTLE_RANK BattleRank { get; private set; }

        /// <summary>
        /// クエリ同士を戦わせた時の勝敗
        /// </summary>
        public BATTLE_RANK OpponentBattleRank { get; private set; }

        /// <summary>
        /// 廃棄処理
        /// </summary>
        public void Dispose()
        {
            // Only the lists are emptied. The scalar properties keep their last values.
            FriendMembers.Clear();
            OpponentMembers.Clear();
        }

        /// <summary>
        /// サーバーから受け取った情報から情報更新
        /// </summary>
        public void Update(PvpRoomRecordInfo info)
        {
            //対戦番号
            MatchIndex = info.Id;

            //勝ち点
            FriendPoint = info.Point;
            // Points are copied as given. isWin comes from the row's own flag and is not derived
            // from these points.
            OpponentPoint = info.OpponentPoint;

            //勝敗
            isWin = info.Win;

            //ギルド名と同盟名
            GuildName = Database.ConvSVString(info.GuildName);
            // Every name field goes through the same conversion as member names. This keeps
            // server-side empty or special values handled in one place.
            AllianceName = Database.ConvSVString(info.AllianceName);

            //相手部屋のギルド名
            OpponentGuildName = Database.ConvSVString(info.OpponentGuildName);
            OpponentAllianceName = Database.ConvSVString(info.OpponentAllianceName);

            //部屋名
            FriendRoomName = GuildName;
            // Room names are simply the guild names. Alliance names are not part of them.
            OpponentRoomName = OpponentGuildName;

            //クエリ
            BattleRank = (BATTLE_RANK)info.BattleRank;
            // Both raw integers are cast straight to BATTLE_RANK. No range check is made, so an
            // unknown value becomes an undefined enum value.
            OpponentBattleRank = (BATTLE_RANK)info.OpponentBattleRank;

            //メンバー
            FriendMembers.Clear();
            // Clearing first makes a repeated Update replace the members instead of appending
            // duplicates.
            OpponentMembers.Clear();
            // A slot counts only when its Id has a value. The other fields of an empty slot are
            // ignored. Gaps are skipped, not kept: if only slots 1 and 3 are set, the list has two
            // entries, in slot order.
            if (info.Member1Id.HasValue)
            {
                FriendMembers.Add(new Member(info.Member1Name, info.Member1Level, info.Member1Potential, info.Member1JobCode, info.Member1Fame));
            }
            if (info.Member2Id.HasValue)
            {
                FriendMembers.Add(new Member(info.Member2Name, info.Member2Level, info.Member2Potential, info.Member2JobCode, info.Member2Fame));
            }
            if (info.Member3Id.HasValue)
            {
                FriendMembers.Add(new Member(info.Member3Name, info.Member3Level, info.Member3Potential, info.Member3JobCode, info.Member3Fame));
            }
            if (info.Member4Id.HasValue)
            {
                FriendMembers.Add(new Member(info.Member4Name, info.Member4Level, info.Member4Potential, info.Member4JobCode, info.Member4Fame));
            }

            //対戦メンバー
            if (info.Opponent1Id.HasValue)
            {
                // Opponents follow the same rule, so each list holds between zero and four
                // members.
                OpponentMembers.Add(new Member(info.Opponent1Name, info.Opponent1Level, info.Opponent1Potential, info.Opponent1JobCode, info.Opponent1Fame));
            }
            if (info.Opponent2Id.HasValue)
            {
                OpponentMembers.Add(new Member(info.Opponent2Name, info.Opponent2Level, info.Opponent2Potential, info.Opponent2JobCode, info.Opponent2Fame));
            }
            if (info.Opponent3Id.HasValue)
            {
                OpponentMembers.Add(new Member(info.Opponent3Name, info.Opponent3Level, info.Opponent3Potential, info.Opponent3JobCode, info.Opponent3Fame));
            }
            if (info.Opponent4Id.HasValue)
            {
                OpponentMembers.Add(new Member(info.Opponent4Name, info.Opponent4Level, info.Opponent4Potential, info.Opponent4JobCode, info.Opponent4Fame));
            }
        }

        /// <summary>
        /// メンバーの情報
        /// </summary>
        public class Member
        {
            public string Name;              //名前
            public int Level;                //レベル
            public int Potential;            //ポテンシャル
            public JOB Job;                 //職業
            public int Fame;                 //有名度

            //コンストラクタ
            public Member(string name, int? level, int? potential, int? job, int? fame)
            {
                // Each nullable server field is normalised through the same Database helpers, so
                // consumers work with plain values.
                Name = Database.ConvSVString(name);
                Level = Database.ConvSVNullableInt(level);
                Potential = Database.ConvSVNullableInt(potential);
                // The job code is normalised first and then cast to JOB with no range check.
                Job = (JOB)Database.ConvSVNullableInt(job);
                Fame = Database.ConvSVNullableInt(fame);
            }
        }
    }
}
