/*
 * Response type holding a single CharacterInfo field and nothing else.
 */
namespace Solleren.Griffon.Network
{
    public class EquipRecommendedItemsResponse
    {
		public CharacterInfo CharacterInfo;
	}
}
