/*
 * Serializable result that pairs a UserInfo with a payment sequence string; both stay null until
 * assigned.
 */
namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class ProvisionForNaverResponse
    {
        public UserInfo UserInfo;
        public string PaymentSeq;
    }
}
