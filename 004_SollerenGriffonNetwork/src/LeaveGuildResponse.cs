/*
 * Plain holder for one public UserInfo field, with no logic of its own.
 */
namespace Solleren.Griffon.Network
{
    public class LeaveGuildResponse
    {		
        public UserInfo UserInfo;
    }
}
