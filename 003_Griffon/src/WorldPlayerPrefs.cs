/*
 * Stores PlayerPrefs values per world by putting the selected world's name in front of each key. A
 * read falls back to the bare key when the prefixed key is missing and AccountModel marks the
 * world as old, so older saves stay readable. Every write, delete and HasKey uses only the
 * prefixed key, so once a value is written, the bare key is no longer read for that world.
 */
using Griffon.Models;

public static class WorldPlayerPrefs
{
    public static string GetString(string key)
    {
        return WorldPlayerPrefs.GetString(key, string.Empty);
    }

    public static string GetString(string key, string defaultValue)
    {
        GameMainObject.Worlds selectedWorld = AccountModel.Get().SelectedWorld;
        string text = GriffonKey.ConvertToWorld(selectedWorld, key);
        // For key "Vol", the value is read from the world name followed by "Vol". Only when that
        // key is absent and the world counts as old is plain "Vol" read instead. The default is
        // returned when the chosen key does not exist.
        if (WorldPlayerPrefs.IsGetOldKey(selectedWorld, text))
        {
            return UnityEngine.PlayerPrefs.GetString(key, defaultValue);
        }
        return UnityEngine.PlayerPrefs.GetString(text, defaultValue);
    }

    public static int GetInt(string key)
    {
        return WorldPlayerPrefs.GetInt(key, 0);
    }

    public static int GetInt(string key, int defaultValue)
    {
        GameMainObject.Worlds selectedWorld = AccountModel.Get().SelectedWorld;
        string text = GriffonKey.ConvertToWorld(selectedWorld, key);
        if (WorldPlayerPrefs.IsGetOldKey(selectedWorld, text))
        {
            return UnityEngine.PlayerPrefs.GetInt(key, defaultValue);
        }
        return UnityEngine.PlayerPrefs.GetInt(text, defaultValue);
    }

    public static float GetFloat(string key)
    {
        return WorldPlayerPrefs.GetFloat(key, 0f);
    }

    public static float GetFloat(string key, float defaultValue)
    {
        GameMainObject.Worlds selectedWorld = AccountModel.Get().SelectedWorld;
        string text = GriffonKey.ConvertToWorld(selectedWorld, key);
        if (WorldPlayerPrefs.IsGetOldKey(selectedWorld, text))
        {
            return UnityEngine.PlayerPrefs.GetFloat(key, defaultValue);
        }
        return UnityEngine.PlayerPrefs.GetFloat(text, defaultValue);
    }

    private static bool IsGetOldKey(GameMainObject.Worlds w, string worldKey)
    {
        return !UnityEngine.PlayerPrefs.HasKey(worldKey) && AccountModel.IsOldWorld(w);
    }

    public static void SetString(string key, string value)
    {
        UnityEngine.PlayerPrefs.SetString(GriffonKey.ConvertToWorld(key), value);
    }

    public static void SetInt(string key, int value)
    {
        UnityEngine.PlayerPrefs.SetInt(GriffonKey.ConvertToWorld(key), value);
    }

    public static void SetFloat(string key, float value)
    {
        UnityEngine.PlayerPrefs.SetFloat(GriffonKey.ConvertToWorld(key), value);
    }

    public static void DeleteKey(string key)
    {
        UnityEngine.PlayerPrefs.DeleteKey(GriffonKey.ConvertToWorld(key));
    }

    public static bool HasKey(string key)
    {
        // Checks only the prefixed key, so a value kept under the bare key alone reports false
        // even though the getters can return it.
        return UnityEngine.PlayerPrefs.HasKey(GriffonKey.ConvertToWorld(key));
    }

    public static void Save()
    {
        // Saves all PlayerPrefs, not only this world's keys.
        UnityEngine.PlayerPrefs.Save();
    }
}
