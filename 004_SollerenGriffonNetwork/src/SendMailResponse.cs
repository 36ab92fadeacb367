/*
 * Carries the sent mail record, related MemberInfo entries and a received mail record after mail
 * is sent.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SendMailResponse
    {
        public SentMailInfo SentMailInfo;
        public List<MemberInfo> MemberInfos;
        public ReceivedMailInfo ReceivedMailInfo;
    }
}
