using System;

namespace Griffon
{
	/// <summary>
	/// Unix time: the server's times come as seconds (int); the client's clock and the game
	/// time count milliseconds (ulong).
	/// </summary>
	public static class UnixTime
	{
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>Milliseconds since the epoch, now.</summary>
		public static ulong Now
		{
			get { return (ulong)(DateTime.UtcNow - Epoch).Ticks / TimeSpan.TicksPerMillisecond; }
		}

		/// <summary>A server time in seconds, as UTC.</summary>
		public static DateTime Convert(int seconds)
		{
			return Epoch.AddSeconds(seconds);
		}

		/// <summary>A time in milliseconds, as UTC.</summary>
		public static DateTime Convert(ulong milliseconds)
		{
			return Epoch.AddMilliseconds(milliseconds);
		}

		/// <summary>Seconds since the epoch at the given time.</summary>
		public static long DateTime2UnixTime(DateTime time)
		{
			return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
		}
	}
}
