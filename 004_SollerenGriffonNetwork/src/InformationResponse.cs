/*
 * Response type whose one field is a list of URL strings.
 */
using LitJson;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public class InformationResponse
    {
        public List<string> Urls;
    }
}
