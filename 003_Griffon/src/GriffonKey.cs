/*
 * Builds per-world keys by putting the world enum's name in front of the key, using either the
 * account's selected world or a given one.
 */
using Griffon.Models;

public static class GriffonKey
{
    public static string ConvertToWorld(string key)
    {
        return AccountModel.Get().SelectedWorld.ToString() + key;
    }

    public static string ConvertToWorld(GameMainObject.Worlds w, string key)
    {
        return w.ToString() + key;
    }
}
