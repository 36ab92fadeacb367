/*
 * One effect of a condition: a condition type, an action and an integer parameter.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
[ProtoContract]
public class ConditionEffectData
{
    [ProtoMember(1)]
    public BATTLE_CONDITION type;
    [ProtoMember(2)]
    public ConditionAction actionType;
    [ProtoMember(3)]
    public int param;
}
