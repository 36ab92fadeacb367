/*
 * Builds a user event for GameAnalytics and puts it in the send queue. The three NewUser overloads
 * take more and more fields, set the rest to null, and all forward to CreateNewUser. CreateNewUser
 * adds a Hashtable entry only for the values that were given, keyed by the server names in
 * GA_ServerFieldTypes.Fields. It then queues the table with GA_Queue.AddItem under the GA_User
 * category. If no value ends up in the table, nothing is queued and a warning is logged.
 */
using System.Collections;

// Provides methods for sending GameAnalytics User events
public class GA_User {

    /// <summary>
    /// Unknown is never sent. Only Male and Female add a gender entry.
    /// </summary>
    public enum Gender { Unknown, Male, Female };

    /// <summary>
    /// Passes only gender, birth year and friend count. Every id, device and install field is null.
    /// </summary>
    public void NewUser(Gender gender, int? birth_year, int? friend_count) {
        CreateNewUser(gender, birth_year, friend_count,
            null, null, null, null, null, null, null, null,
            null, null, null, null, null, null, null);
    }

    /// <summary>
    /// The device and id fields plus android_adID are sent. The install fields and facebookID are
    /// null.
    /// </summary>
    public void NewUser(Gender gender, int? birth_year, int? friend_count,
        string ios_id, string android_id, string platform, string device, string os,
        string osVersion, string sdk, string android_adID) {
        CreateNewUser(gender, birth_year, friend_count,
            ios_id, android_id, platform, device, os, osVersion, sdk, null,
            null, null, null, null, null, null, android_adID);
    }

    /// <summary>
    /// Every field is forwarded in the same order CreateNewUser takes them.
    /// </summary>
    public void NewUser(Gender gender, int? birth_year, int? friend_count,
    string ios_id, string android_id, string platform, string device, string os,
    string osVersion, string sdk, string installPublisher, string installSite, string installCampaign,
    string installAdgroup, string installAd, string installKeyword, string facebookID, string android_adID) {

       CreateNewUser(gender, birth_year, friend_count,
            ios_id, android_id, platform, device, os, osVersion, sdk,
            installPublisher, installSite, installCampaign, installAdgroup, installAd,
            installKeyword, facebookID, android_adID);
    }

    private void CreateNewUser(Gender gender, int? birth_year, int? friend_count,
    string ios_id, string android_id, string platform, string device, string os,
    string osVersion, string sdk,
    string installPublisher, string installSite, string installCampaign,
    string installAdgroup, string installAd, string installKeyword, string facebookID, string android_adID) {

        // Only the keys added below are sent, so a null argument sends no field at all.
        Hashtable data = new Hashtable();

        // Gender goes in as the char 'M' or 'F', while the numbers below are turned into strings.
        if(gender == Gender.Male)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender], 'M');
        else if(gender == Gender.Female)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender], 'F');

        // A birth year of 0 counts as no value. A friend count of 0 is still sent.
        if(birth_year.HasValue && birth_year.Value != 0)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Birth_year], birth_year.ToString());

        if(friend_count.HasValue)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Friend_Count], friend_count.ToString());

        // Only null is skipped. An empty string is added and sent.
        if (ios_id != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Ios_id], ios_id);

        if (android_id != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Android_id], android_id);

        if (platform != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Platform], platform);

        if (device != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Device], device);

        if (os != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Os], os);

        if (osVersion != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.OsVersion], osVersion);

        if (sdk != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Sdk], sdk);

        if (installPublisher != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallPublisher], installPublisher);

        if (installSite != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallSite], installSite);

        if (installCampaign != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallCampaign], installCampaign);

        if (installAdgroup != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallAdgroup], installAdgroup);

        if (installAd != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallAd], installAd);

        if (installKeyword != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallKeyword], installKeyword);

        if (facebookID != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.FacebookID], facebookID);

        if (android_adID != null)
            data.Add(GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.AndroidAdID], android_adID);

        // For example, NewUser(Gender.Unknown, null, null) fills nothing, so it only logs this
        // warning.
        if (data.Count == 0) {
            GA.LogWarning("GA: No data to send with NewUser event; event will not be added to queue");
            return;
        }

        GA_Queue.AddItem(data, GA_Submit.CategoryType.GA_User, false);
    }
}
