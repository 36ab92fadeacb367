/*
 * Response type carrying one MemberInfo value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateScreenShotResponse
	{
	    public MemberInfo MemberInfo;
	}
}
