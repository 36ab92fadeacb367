/*
 * Serializable holder for one list of product identifier strings; the list stays null until
 * something assigns it.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class GetAvailableBillingsForIosResponse
    {
        public List<string> ProductIds;
    }
}
