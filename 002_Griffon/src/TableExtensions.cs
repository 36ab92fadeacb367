/*
 * Builds a Unity Color from a HairColorData's R, G, B and A fields.
 */
using UnityEngine;
using GriffonData;

public static class TableExtensions {
	public static Color GetColor (this HairColorData hairColorData) {
		return new Color(hairColorData.R, hairColorData.G, hairColorData.B, hairColorData.A);
	}
}
