/*
 * Whether equipment is on the selected character (0) or another character (1).
 */
namespace Item
{
	public enum EquippedType
	{
		SelectedCharacter = 0,
		OtherCharacter = 1,
	}
}
