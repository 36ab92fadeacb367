namespace Griffon.Data.TableData
{
	/// <summary>
	/// Arguments of the CHARA system prefix group. RARECHANCE raises the party's rare monster
	/// encounter rate, in percent; its value is chosen here, as nothing else names it.
	/// </summary>
	public enum PREFIX_CHARA_SYSTEM
	{
		RARECHANCE = 1,
	}
}
