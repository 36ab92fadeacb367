/*
 * Carries one CharacterInfo field, which stays null until something assigns it.
 */
namespace Solleren.Griffon.Network {
	public class ChangeCharacterNameResponse {
		public CharacterInfo CharacterInfo;
	}
}
