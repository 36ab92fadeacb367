using System.Collections.Generic;

// Stand-in for the GameAnalytics SDK's field-name table: the user-event fields the game sends,
// each with the key it goes under.
public static class GA_ServerFieldTypes
{
	public enum FieldType
	{
		Gender, Birth_year, Friend_Count, Ios_id, Android_id, Platform, Device, Os, OsVersion, Sdk,
		InstallPublisher, InstallSite, InstallCampaign, InstallAdgroup, InstallAd, InstallKeyword,
		FacebookID, AndroidAdID,
	}

	public static readonly Dictionary<FieldType, string> Fields = MakeFields();

	static Dictionary<FieldType, string> MakeFields()
	{
		var fields = new Dictionary<FieldType, string>();
		foreach (FieldType type in System.Enum.GetValues(typeof(FieldType)))
		{
			fields.Add(type, type.ToString().ToLowerInvariant());
		}
		return fields;
	}
}
