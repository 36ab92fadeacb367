/*
 * Response holder pairing a user record with a list of purchase-token strings.
 */
namespace Solleren.Griffon.Network
{
    using System.Collections.Generic;

    public class ProvisionForAndroidResponse
    {
        public UserInfo UserInfo;
        public List<string> PurchaseTokens;
    }
}
