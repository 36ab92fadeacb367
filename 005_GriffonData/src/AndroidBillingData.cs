/*
 * Billing record subtype that adds a region to the shared billing fields.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class AndroidBillingData : BillingDataBase
    {
        [ProtoMember(1)]
        public int region;
    }
}
