/*
 * Same shape as the iOS billing list: one public list of product identifier strings, null until
 * something assigns it.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class GetAvailableBillingsForNaverResponse
    {
        public List<string> ProductIds;
    }
}
