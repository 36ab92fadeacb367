/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace Solleren.Griffon.Network
{
    public class LockInventoryResponse
    {
    }
}
