/*
 * Holds a badge value and a count behind read-only properties and prints them as a two-key JSON
 * object; nothing shown here assigns either field.
 */
using System;
using LitJson;

namespace Solleren.Griffon.Network
{
    [System.Serializable]
	public class NotificationBadge
	{
        private int badge;
		private int count;

		public int Badge 
		{
			get { return badge; }
		}

		public int Count  
		{
			get { return count; }
		}

		public override string ToString()
		{
			return "{" + string.Join(",", new string[]{
				"\"badge\":" + Badge.ToString(),
				"\"count\":" + Count.ToString(),
			}) + "}";
		}
	}
}
