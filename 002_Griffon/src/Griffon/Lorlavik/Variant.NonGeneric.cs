using System;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Shared by the Variant structs' AsTypeN getters.
	/// </summary>
	public static class Variant
	{
		/// <summary>
		/// The stored value as T when the variant holds the alternative `tag`; reading any other
		/// alternative throws InvalidCastException.
		/// </summary>
		public static T CastIfValid<T>(ulong which, ulong tag, object o)
		{
			if (which != tag)
				throw new InvalidCastException("Variant holds alternative " + which + ", not " + tag);
			return (T)o;
		}
	}
}
