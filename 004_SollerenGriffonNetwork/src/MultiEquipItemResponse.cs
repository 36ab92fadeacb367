/*
 * Wraps one CharacterInfo in a public field, with no logic of its own.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
	public class MultiEquipItemResponse
	{
		public CharacterInfo CharacterInfo;
	}
}
