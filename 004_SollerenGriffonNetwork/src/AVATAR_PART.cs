/*
 * Avatar parts numbered 0 to 2: hairstyle, hair color, face.
 */
namespace Solleren.Griffon.Network
{
	public enum AVATAR_PART
	{
		HAIRSTYLE,
		HAIRCOLOR,
		FACE
	}
}
