/*
 * Exposes the four client settings groups as static properties; each read goes through the
 * database singleton, so values reflect the currently loaded database and nothing is cached here.
 */
using GriffonData;

public static class ClientSettingsDataHelper
{
    static public ClientSettingsData.ChatRoomSettings ChatRoom
    {
        get { return DatabaseAsset.GetInstance().Database.ClientSettings.ChatRoom; }
    }
    
    static public ClientSettingsData.TutorialSettings Tutorial
    {
        get { return DatabaseAsset.GetInstance().Database.ClientSettings.Tutorial; }
    }

    static public ClientSettingsData.WorldSettings World
    {
        get { return DatabaseAsset.GetInstance().Database.ClientSettings.World; }
    }

    static public ClientSettingsData.CommonSettings Common
    {
        get { return DatabaseAsset.GetInstance().Database.ClientSettings.Common; }
    }
}
