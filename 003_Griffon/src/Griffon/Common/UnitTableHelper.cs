namespace Griffon.Common
{
	/// <summary>
	/// The unit table helper that UIGuildSimpleMemberListItem names in a using alias; no file calls a
	/// member of it, so it holds none.
	/// </summary>
	public static class UnitTableHelper
	{
	}
}
