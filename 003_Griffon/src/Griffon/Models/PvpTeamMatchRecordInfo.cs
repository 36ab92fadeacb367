/*
 * Describes one guild PvP match period: its start and end, schedule kind, closed flag, and the
 * guild's participants, games, wins and losses. Update fills every field from a
 * PvpGuildTermRecordInfo except GameIndex and KindGameIndex, which stay 0 until SetGameIndex is
 * called. IsInSession checks the current UTC time against the stored period.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// チーム対戦情報
    /// </summary>
    public class PvpTeamMatchRecordInfo
    {
        public PvpTeamMatchRecordInfo()
        {
        }

        public PvpTeamMatchRecordInfo(PvpGuildTermRecordInfo info)
        {
            // Same as creating an empty record and then calling Update.
            Update(info);
        }

        /// <summary>
        /// 対戦IDの端数
        /// </summary>
        public int GameIndex { get; private set; }

        /// <summary>
        /// 対戦の種類毎の対戦回数
        /// </summary>
        public int KindGameIndex { get; private set; }

        /// <summary>
        /// 開始日
        /// </summary>
        public DateTime BeginAt { get; private set; }

        /// <summary>
        /// 終了日
        /// </summary>
        public DateTime EndAt { get; private set; }

        /// <summary>
        /// 期間が定義されている名称
        /// </summary>
        public SCHEDULE_KIND Kind { get; private set; }

        /// <summary>
        /// ギルド戦
        /// </summary>
        public bool IsGuildBattle
        {
            get
            {
                // True only for SCHEDULE_KIND.GUILD_BATTLE.
                return (Kind == SCHEDULE_KIND.GUILD_BATTLE);
            }
        }

        /// <summary>
        /// 締め処理済み
        /// </summary>
        public bool Closed { get; private set; }

        /// <summary>
        /// ギルドの参加人数
        /// </summary>
        public int Participants { get; private set; }

        /// <summary>
        /// ギルドの対戦数
        /// </summary>
        public int Games { get; private set; }

        /// <summary>
        /// ギルドの勝利数
        /// </summary>
        public int Wins { get; private set; }

        /// <summary>
        /// ギルドの敗北数
        /// </summary>
        public int Losses { get; private set; }


        public void Update(PvpGuildTermRecordInfo info)
        {
            // Both times go through UnixTime.Convert, and the kind is cast from its integer value
            // to SCHEDULE_KIND.
            BeginAt = UnixTime.Convert(info.BeginAt);
            EndAt = UnixTime.Convert(info.EndAt);
            Kind = (SCHEDULE_KIND)info.Kind;
            // The four counts go through Database.ConvSVNullableInt before being stored as plain
            // ints.
            Participants = Database.ConvSVNullableInt(info.Participants);
            Games = Database.ConvSVNullableInt(info.Games);
            Wins = Database.ConvSVNullableInt(info.Wins);
            Losses = Database.ConvSVNullableInt(info.Losses);
            Closed = info.Closed;
        }

        public void SetGameIndex(int game_index, int kind_game_index)
        {
            // These two values come only from this method and are never taken from the server
            // record in Update.
            GameIndex = game_index;
            KindGameIndex = kind_game_index;
        }

        public bool IsInSession()
        {
            // Both bounds are inclusive, so a time exactly equal to BeginAt or EndAt counts as in
            // session. The comparison uses UtcNow, not local time.
            var now = DateTime.UtcNow;
            return (BeginAt <= now && now <= EndAt);
        }
    }
}
