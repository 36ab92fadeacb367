/*
 * Member states numbered by position as 0, 1 and 2, so EXIST is the default, and reordering the
 * lines changes the codes.
 */
namespace Solleren.Griffon.Network
{
    public enum MEMBER_STATE
    {
        EXIST,
        INBATTLE,
        LEAVE,
    }
}
