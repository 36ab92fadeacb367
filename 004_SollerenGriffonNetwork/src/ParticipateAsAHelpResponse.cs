/*
 * Carries a response's RoomInfo value in one public, settable field.
 */
namespace Solleren.Griffon.Network
{
    public class ParticipateAsAHelpResponse
    {
        public RoomInfo RoomInfo;
    }
}
