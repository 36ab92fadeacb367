/*
 * Empty response class with no fields, properties or methods.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RecruitMemberResponse {
	}
}
