/*
 * Response type holding a single CharacterInfo in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UnequipCostumeItemResponse
	{
	    public CharacterInfo CharacterInfo;
	}
}
