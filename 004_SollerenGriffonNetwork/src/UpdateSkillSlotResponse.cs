/*
 * Response type carrying one CharacterInfo value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateSkillSlotResponse
	{
	    public CharacterInfo CharacterInfo;
	}
}
