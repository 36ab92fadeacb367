/*
 * Plain holder for one public ChannelInfo field, with no logic of its own.
 */
namespace Solleren.Griffon.Network
{
    public class JoinToLobbyChannelResponse
    {		
        public ChannelInfo ChannelInfo;
    }
}
