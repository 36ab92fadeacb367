namespace Griffon
{
	/// <summary>
	/// A version number: major, minor and revision.
	/// </summary>
	public class Version
	{
		public int Major { get; private set; }
		public int Minor { get; private set; }
		public int Revision { get; private set; }

		public Version(int major, int minor, int revision)
		{
			Major = major;
			Minor = minor;
			Revision = revision;
		}
	}
}
