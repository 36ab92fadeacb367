/*
 * Copies a network Schedule into read-only properties, turning its raw times into DateTime values
 * and its kind into SCHEDULE_KIND. The two query methods compare those times against
 * DateTime.UtcNow. Set can be called again to refresh an existing instance.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class ScheduleModelInfo
    {
        #region Constructors

        public ScheduleModelInfo(Schedule data)
        {
            this.Set(data);
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// 開始時刻
        /// </summary>
        public DateTime BeginAt { get; private set; }

        /// <summary>
        /// 終了時刻
        /// </summary>
        public DateTime EndAt { get; private set; }

        /// <summary>
        /// 識別コード
        /// </summary>
        public int Code { get; private set; }

        /// <summary>
        /// 種別
        /// </summary>
        public SCHEDULE_KIND Kind { get; private set; }

        /// <summary>
        /// 説明
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 効果量
        /// </summary>
        public int Effect { get; private set; }

        #endregion Properties

        #region Public Methods

        public void Set(Schedule data)
        {
            this.BeginAt     = UnixTime.Convert(data.BeginAt);
            this.EndAt       = UnixTime.Convert(data.EndAt);
            this.Code        = data.Code;
            // The cast does not check the value, so a number with no matching member is kept as an
            // unnamed SCHEDULE_KIND.
            this.Kind        = (SCHEDULE_KIND)data.Kind;
            this.Description = data.Description;
            this.Effect      = data.Effect;
        }

        public bool IsInSession()
        {
            var now = DateTime.UtcNow;
            // Both ends are inclusive, so a moment exactly equal to EndAt still counts as in
            // session.
            return this.BeginAt <= now && now <= this.EndAt;
        }

        public TimeSpan GetRemainingTimeTillEnd()
        {
            var now = DateTime.UtcNow;
            // Clamped at zero once EndAt has passed. With EndAt 10:00 and now 9:58, this returns
            // two minutes; at 10:05 it returns zero.
            return this.EndAt > now ? this.EndAt - now : new TimeSpan(0);
        }

        #endregion Public Methods
    }
}
