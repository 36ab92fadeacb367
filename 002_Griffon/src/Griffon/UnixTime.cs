using System;

namespace Griffon
{
	/// <summary>
	/// Unix time: Now in milliseconds; Convert and DateTime2UnixTime in seconds, UTC.
	/// </summary>
	public static class UnixTime
	{
		static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static ulong Now
		{
			get { return (ulong)(DateTime.UtcNow - Epoch).TotalMilliseconds; }
		}

		public static DateTime Convert(long seconds)
		{
			return Epoch.AddSeconds(seconds);
		}

		public static DateTime Convert(ulong seconds)
		{
			return Epoch.AddSeconds(seconds);
		}

		public static long DateTime2UnixTime(DateTime time)
		{
			return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
		}
	}
}
