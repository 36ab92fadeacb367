/*
 * Carries the sent and received mail records after mail is sent to administration.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SendMailToAdministrationResponse
    {
        public SentMailInfo SentMailInfo;
        public ReceivedMailInfo ReceivedMailInfo;
    }
}
