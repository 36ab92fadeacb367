/*
 * Serializable result that pairs a UserInfo with a transaction identifier string; both stay null
 * until assigned.
 */
namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class ProvisionForIosResponse
    {
        public UserInfo UserInfo;
        public string TransactionId;
    }
}
