/*
 * Link types numbered by position from 0 to 2; WORLD is the default, and reordering the lines
 * changes the codes.
 */
namespace Solleren.Griffon.Network
{
    public enum PUTIN_LINK_TYPE
    {
        WORLD,
        OWNER,
        STATIONARY,
    }
}
