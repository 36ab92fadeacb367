/*
 * Response type with one public CharacterInfo field as its payload.
 */
namespace Solleren.Griffon.Network
{
	public class UnequipItemResponse
	{
	    public CharacterInfo CharacterInfo;
	}
}
