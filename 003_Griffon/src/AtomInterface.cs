using UnityEngine;

/// <summary>
/// The URL scheme code that an Atom campaign link left for the game (kept under "AtomScheme",
/// which NetworkManager deletes once sent).
/// </summary>
public static class AtomInterface
{
	public static string GetURLSchemeFromAtom()
	{
		return PlayerPrefs.GetString("AtomScheme");
	}
}
