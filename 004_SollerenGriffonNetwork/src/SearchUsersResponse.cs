/*
 * Carries the MemberInfo entries returned by a user search.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SearchUsersResponse
    {
        public List<MemberInfo> MemberInfos;
    }
}
