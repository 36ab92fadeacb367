/*
 * Serializable result with one success flag, which reads false until something sets it.
 */
namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class RemoveTicketResponse
    {
        public bool IsSucceeded;
    }
}
