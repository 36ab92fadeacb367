/*
 * Holds a single CharacterInfo field, shaped like the name-change response.
 */
namespace Solleren.Griffon.Network {
	public class ChangeJobResponse {
		public CharacterInfo CharacterInfo;
	}
}
