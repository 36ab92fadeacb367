/*
 * Response type carrying a single CharacterInfo value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class StopRemoveCharacterResponse
	{
	    public CharacterInfo CharacterInfo;
	}
}
