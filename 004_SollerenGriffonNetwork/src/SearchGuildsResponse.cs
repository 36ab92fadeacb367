/*
 * Holds the GuildInfo list from a guild search and a separate MemberInfo list in MasterInfos.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SearchGuildsResponse
    {
        public List<GuildInfo> GuildInfos;
        public List<MemberInfo> MasterInfos;
    }
}
