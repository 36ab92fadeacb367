/*
 * Wraps a millisecond count from the server clock in a mutable reference type that can be
 * compared, hashed, offset and subtracted. Instances come from Now, which reads NetworkManager's
 * server time, or from ConvertFromServer. ConvertToServerTime hands back the raw count. The Add
 * methods change the instance in place and return it, so every reference to that object sees the
 * new value.
 */
using System;
using Game.Manager;
using UnityEngine;
namespace Griffon
{
    public sealed class GameTime : IComparable, IComparable<GameTime>, IEquatable<GameTime>
    {
        /// <summary>
        /// Raw millisecond count. The Add methods write it; every comparison, hash and string reads
        /// it.
        /// </summary>
        private ulong time;
        private GameTime()
        {
        }
        private GameTime(ulong t)
        {
            this.time = t;
        }
        public static GameTime Now
        {
            get
            {
                return new GameTime(NetworkManager.GetInstance().ServerTime.Now);
            }
        }
        public static GameTime ConvertFromServer(UInt64 serverTime)
        {
            return new GameTime(serverTime);
        }
        public UInt64 ConvertToServerTime()
        {
            return time;
        }
        public GameTime AddMilliSeconds(UInt64 value)
        {
            this.time += value;
            return this;
        }
        public GameTime AddSeconds(double value)
        {
            // The cast drops fractional milliseconds: 1.5 seconds adds 1500, while 0.0004 adds 0.
            this.time += (ulong)(value * 1000);
            return this;
        }
        public GameTime AddMinuites(double value)
        {
            // Minutes pass through AddSeconds, so 2.5 minutes becomes 150 seconds, then 150000
            // milliseconds.
            return this.AddSeconds(value * 60);
        }
        #region
        public int CompareTo(object value)
        {
            GameTime other = value as GameTime;
            if (!object.ReferenceEquals(other, null))
                return this.time.CompareTo(other.time);
            // For anything that is not a GameTime, ulong.CompareTo(object) decides: null gives 1,
            // a boxed ulong is compared directly, and any other type throws ArgumentException.
            return this.time.CompareTo(value);
        }
        public int CompareTo(GameTime value)
        {
            // Null sorts before every instance.
            if (object.ReferenceEquals(value, null))
                return 1;
            return this.time.CompareTo(value.time);
        }
        public override bool Equals(object value)
        {
            return this.Equals(value as GameTime);
        }
        public bool Equals(GameTime value)
        {
            return !object.ReferenceEquals(value, null) && this.time == value.time;
        }
        public override int GetHashCode()
        {
            return this.time.GetHashCode();
        }
        public override string ToString()
        {
            return UnixTime.Convert(this.time).ToString();
        }
        public static bool operator >(GameTime lhs, GameTime rhs)
        {
            // The ordering operators give false whenever either side is null, unlike CompareTo.
            return !object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null) && lhs.time > rhs.time;
        }
        public static bool operator <(GameTime lhs, GameTime rhs)
        {
            return !object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null) && lhs.time < rhs.time;
        }
        public static bool operator >=(GameTime lhs, GameTime rhs)
        {
            return !object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null) && lhs.time >= rhs.time;
        }
        public static bool operator <=(GameTime lhs, GameTime rhs)
        {
            return !object.ReferenceEquals(lhs, null) && !object.ReferenceEquals(rhs, null) && lhs.time <= rhs.time;
        }
        public static bool operator ==(GameTime lhs, GameTime rhs)
        {
            // Two nulls count as equal; exactly one null makes the pair unequal.
            if (object.ReferenceEquals(lhs, rhs))
                return true;
            if (object.ReferenceEquals(lhs, null) || object.ReferenceEquals(rhs, null))
                return false;
            return lhs.time == rhs.time;
        }
        public static bool operator !=(GameTime lhs, GameTime rhs)
        {
            return !(lhs == rhs);
        }
        public static TimeSpan operator -(GameTime lhs, GameTime rhs)
        {
            if (object.ReferenceEquals(rhs, null) || object.ReferenceEquals(lhs, null))
                return new TimeSpan();

            // The unsigned difference wraps and the cast restores its sign, so 1000 minus 3000
            // gives -2000 ms, that is, minus two seconds.
            return new TimeSpan((long)(lhs.time - rhs.time) * TimeSpan.TicksPerMillisecond);
        }
        #endregion
    }
}
