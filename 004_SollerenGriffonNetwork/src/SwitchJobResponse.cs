/*
 * Response type whose only payload is one public CharacterInfo field.
 */
namespace Solleren.Griffon.Network
{
	public class SwitchJobResponse
	{
	    public CharacterInfo CharacterInfo;
	}
}
