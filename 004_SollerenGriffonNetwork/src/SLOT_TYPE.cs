/*
 * Slot kinds numbered by position from 0 to 2; FREE is the value of an unset slot.
 */
namespace Solleren.Griffon.Network
{
    public enum SLOT_TYPE
    {
        FREE,
        GUEST,
        NPC,
    }
}
