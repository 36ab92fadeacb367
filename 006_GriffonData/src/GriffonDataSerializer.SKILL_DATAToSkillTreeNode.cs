/*
 * Converts skill records and skill-tree nodes, plus the tree node's ancestry enum, to and from the
 * protobuf wire format, with one Write and one Read method for each type. Each Write emits only
 * fields that differ from their default and throws for an unexpected subclass or an unlisted enum
 * value. Each Read walks field headers until the end of the current message and assigns what it
 * finds. Nested or referenced objects are handled through sub-item tokens and BclHelpers
 * net-object calls, which the matching Write and Read must use in the same way.
 */
using Solleren.Griffon.Network;

using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
/// <summary>
/// Emits the SKILL_DATA fields as protobuf fields 1 to 17. A zero, false or null value is omitted
/// entirely, so on read that member keeps whatever value the newly built instance already has.
/// </summary>
private static void Write(GriffonData.SKILL_DATA a, ProtoWriter b) {
// Only the exact type is accepted; an instance of a subclass throws rather than losing its extra
// members.
if (((object) a).GetType() != typeof (GriffonData.SKILL_DATA)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GriffonData.SKILL_DATA) , ((object) a).GetType());
}
uint num1 = a.id;
if (num1 != (uint) default(uint)) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
ProtoWriter.WriteUInt32(num1, b);
}
int num2 = a.level;
if (num2 != default(int)) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
ProtoWriter.WriteInt32(num2, b);
}
int num3 = a.icon_id;
if (num3 != default(int)) {
ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
ProtoWriter.WriteInt32(num3, b);
}
string str1 = a.name;
if (str1 != null) {
ProtoWriter.WriteFieldHeader(4, WireType.String, b);
ProtoWriter.WriteString(str1, b);
}
bool flag1 = a.superArmorCondition;
if (flag1) {
ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
ProtoWriter.WriteBoolean(flag1, b);
}
float single1 = a.coolTime;
if (single1 != default(float)) {
ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, b);
ProtoWriter.WriteSingle(single1, b);
}
int num4 = a.requiredPoints;
if (num4 != default(int)) {
ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
ProtoWriter.WriteInt32(num4, b);
}
string str2 = a.description;
if (str2 != null) {
ProtoWriter.WriteFieldHeader(8, WireType.String, b);
ProtoWriter.WriteString(str2, b);
}
bool flag2 = a.canEvacuate;
if (flag2) {
ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
ProtoWriter.WriteBoolean(flag2, b);
}
int num5 = a.grade;
if (num5 != default(int)) {
ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
ProtoWriter.WriteInt32(num5, b);
}
{
SKILL_TYPE sKILL_TYPE = a.skillType;
if (sKILL_TYPE != default(SKILL_TYPE)) {
ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
// Each listed member maps to a fixed wire number from 1 to 8, and Read reverses this same table.
// Any other non-default value throws instead of writing a number that Read would reject.
switch (sKILL_TYPE) {
case SKILL_TYPE.ONESHOT:
ProtoWriter.WriteInt32((int) 1, b);
break;
case SKILL_TYPE.COMBINATION:
ProtoWriter.WriteInt32((int) 2, b);
break;
case SKILL_TYPE.OGG:
ProtoWriter.WriteInt32((int) 3, b);
break;
case SKILL_TYPE.CLUTCH:
ProtoWriter.WriteInt32((int) 4, b);
break;
case SKILL_TYPE.TRAP:
ProtoWriter.WriteInt32((int) 5, b);
break;
case SKILL_TYPE.SWALLOW:
ProtoWriter.WriteInt32((int) 6, b);
break;
case SKILL_TYPE.TWOSTEP:
ProtoWriter.WriteInt32((int) 7, b);
break;
case SKILL_TYPE.PRESS_AND_HOLD:
ProtoWriter.WriteInt32((int) 8, b);
break;
default:
ProtoBuf.ProtoWriter.ThrowEnumException(b, sKILL_TYPE);
break;
}
}
}
// Written unpacked, with one field-12 header per element, so the IDs 7 and 9 produce two separate
// field-12 entries. An empty list writes nothing, and on read the member then stays null.
List<uint> list = a.skillActionIDs;
if (list != null) {
List<uint> list1 = list;
for (int i = default(int); i < list1.Count; ++i) {
uint num6 = list1[i];
ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
ProtoWriter.WriteUInt32(num6, b);
}
}
List<GriffonData.SKILL_ACTION_DATA> list2 = a.skillActions;
if (list2 != null) {
List<GriffonData.SKILL_ACTION_DATA> list3 = list2;
for (int i = default(int); i < list3.Count; ++i) {
GriffonData.SKILL_ACTION_DATA sKILL_ACTION_DATA = list3[i];
ProtoWriter.WriteFieldHeader(13, WireType.String, b);
// Each action is written as a length-delimited net object with reference tracking, so the same
// instance appearing twice is stored once and then referenced. Read passes the same 68 and the
// same options, and the two sides must keep them in step.
BclHelpers.WriteNetObject(sKILL_ACTION_DATA, b, 68, BclHelpers.NetObjectOptions.UseConstructor | BclHelpers.NetObjectOptions.AsReference);
}
}
{
SKILL_MOTION_CONDITION? nullable = a.skillMotionCondition;
// The nullable value is written only when HasValue is true. Only the underlying values 1 and 2 are
// accepted, and any other value throws.
if (nullable.HasValue) {
ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
{
SKILL_MOTION_CONDITION condition = nullable.GetValueOrDefault();
switch ((int) condition) {
case 1:
ProtoWriter.WriteInt32((int) 1, b);
break;
case 2:
ProtoWriter.WriteInt32((int) 2, b);
break;
default:
ProtoBuf.ProtoWriter.ThrowEnumException(b, condition);
break;
}
}
}
float single2 = a.skillMotionConditionParam;
if (single2 != default(float)) {
ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, b);
ProtoWriter.WriteSingle(single2, b);
}
GriffonData.SkillActionDataCondition skillActionDataCondition = a.selfCondition;
if (skillActionDataCondition != null) {
ProtoWriter.WriteFieldHeader(16, WireType.String, b);
// The condition is framed as a length-prefixed sub-message. EndSubItem must get the token from
// this StartSubItem so that the length is patched correctly.
SubItemToken token = ProtoWriter.StartSubItem(skillActionDataCondition, b);
Write(skillActionDataCondition, b);
ProtoWriter.EndSubItem(token, b);
}
bool flag3 = a.referenceToParent;
if (flag3) {
ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
ProtoWriter.WriteBoolean(flag3, b);
}
}
}

/// <summary>
/// Reads headers until ReadFieldHeader returns 0, which marks the end of the message. The instance
/// is created on the first field and registered with NoteObject so that reference tracking can
/// resolve it. If no fields arrive, it is created after the loop, so the result is never null.
/// Unknown field numbers are skipped, which lets newer senders add fields.
/// </summary>
private static GriffonData.SKILL_DATA Read(GriffonData.SKILL_DATA a, ProtoReader b) {
{uint num;int num2;int num3;while ((num2=b.ReadFieldHeader())>0) {if (a == null) ProtoReader.NoteObject(a = new GriffonData.SKILL_DATA(), b);switch (num2) {case 1:
num = b.ReadUInt32();
a.id = num;
break;
case 2:
num3 = b.ReadInt32();
a.level = num3;
break;
case 3:
num3 = b.ReadInt32();
a.icon_id = num3;
break;
case 4:
string str1 = b.ReadString();
// A null result is not assigned, so the default or existing name stays in place.
if (str1 != null) {
a.name = str1;
}
break;
case 5:
bool flag1 = b.ReadBoolean();
a.superArmorCondition = flag1;
break;
case 6:
float single1 = b.ReadSingle();
a.coolTime = single1;
break;
case 7:
num3 = b.ReadInt32();
a.requiredPoints = num3;
break;
case 8:
string str2 = b.ReadString();
if (str2 != null) {
a.description = str2;
}
break;
case 9:
bool flag2 = b.ReadBoolean();
a.canEvacuate = flag2;
break;
case 10:
num3 = b.ReadInt32();
a.grade = num3;
break;
case 11:
num3 = b.ReadInt32();
switch (num3) {
case 1:
a.skillType = SKILL_TYPE.ONESHOT;
break;
case 2:
a.skillType = SKILL_TYPE.COMBINATION;
break;
case 3:
a.skillType = SKILL_TYPE.OGG;
break;
case 4:
a.skillType = SKILL_TYPE.CLUTCH;
break;
case 5:
a.skillType = SKILL_TYPE.TRAP;
break;
case 6:
a.skillType = SKILL_TYPE.SWALLOW;
break;
case 7:
a.skillType = SKILL_TYPE.TWOSTEP;
break;
case 8:
a.skillType = SKILL_TYPE.PRESS_AND_HOLD;
break;
default:
// A number outside 1 to 8 throws rather than storing an undefined enum value.
b.ThrowEnumException(typeof(SKILL_TYPE), num3);
break;
}
break;
case 12:
// Accepts both encodings. The unpacked form repeats field 12 and is read by looping while the next
// header is still 12. The packed form arrives as one length-delimited block of varints. When a
// list already exists, items are appended in place and no reassignment happens; for example, an
// existing [1] plus the wire values 7 and 9 becomes [1, 7, 9]. Only a newly created list is
// assigned back.
List<uint> list1 = a.skillActionIDs;List<uint> original1 = list1;if (list1 == null) {list1=new List<uint>();}if (b.WireType != WireType.String) {num3 = b.FieldNumber;do {list1.Add(b.ReadUInt32());} while (b.TryReadFieldHeader(num3));} else {SubItemToken token1=ProtoReader.StartSubItem(b);while (ProtoReader.HasSubValue(WireType.Variant, b)) {
list1.Add(b.ReadUInt32());
}ProtoReader.EndSubItem(token1, b);}List<uint> val1 = (object)original1==(object)list1?null:list1;if ((object)val1!=null) {a.skillActionIDs = val1;}
break;
case 13:
// Consumes every consecutive field-13 entry in one pass. The same assign-only-if-new rule applies
// as for the IDs above.
List<GriffonData.SKILL_ACTION_DATA> list2 = a.skillActions;List<GriffonData.SKILL_ACTION_DATA> original2 = list2;if (list2 == null) {list2=new List<GriffonData.SKILL_ACTION_DATA>();}num3 = b.FieldNumber;do {list2.Add((GriffonData.SKILL_ACTION_DATA) BclHelpers.ReadNetObject(null, b, 68, typeof(GriffonData.SKILL_ACTION_DATA), BclHelpers.NetObjectOptions.UseConstructor | BclHelpers.NetObjectOptions.AsReference));} while (b.TryReadFieldHeader(num3));List<GriffonData.SKILL_ACTION_DATA> val2 = (object)original2==(object)list2?null:list2;if ((object)val2!=null) {a.skillActions = val2;}
break;
case 14:
num3 = b.ReadInt32();
switch (num3) {
case 1:
// The wire number is cast straight to the enum, which relies on values 1 and 2 matching the enum's
// own numbering, as the writer's cast to int assumes.
SKILL_MOTION_CONDITION sKILL_MOTION_CONDITION1 = (SKILL_MOTION_CONDITION) num3;
        SKILL_MOTION_CONDITION? nullable1 = new SKILL_MOTION_CONDITION?(sKILL_MOTION_CONDITION1);
        a.skillMotionCondition = nullable1;
        break;
      case 2:
                SKILL_MOTION_CONDITION sKILL_MOTION_CONDITION2 = (SKILL_MOTION_CONDITION) num3;
        SKILL_MOTION_CONDITION? nullable2 = new SKILL_MOTION_CONDITION?(sKILL_MOTION_CONDITION2);
        a.skillMotionCondition = nullable2;
        break;
      default:
        b.ThrowEnumException(typeof(SKILL_MOTION_CONDITION), num3);
        break;
    }
    break;
case 15:
float single2 = b.ReadSingle();
a.skillMotionConditionParam = single2;
break;
case 16:
// Reads into the existing selfCondition when there is one, so the incoming values merge into it,
// and a non-null result replaces the member.
GriffonData.SkillActionDataCondition skillActionDataCondition = a.selfCondition;SubItemToken token2=ProtoReader.StartSubItem(b);GriffonData.SkillActionDataCondition skillActionDataCondition1=Read(skillActionDataCondition, b);ProtoReader.EndSubItem(token2,b);GriffonData.SkillActionDataCondition val3 = skillActionDataCondition1;if ((object)val3!=null) {a.selfCondition = val3;}
break;
case 17:
bool flag3 = b.ReadBoolean();
a.referenceToParent = flag3;
break;
default:
b.SkipField();
break;
}
}
if (a == null)ProtoReader.NoteObject(a = new GriffonData.SKILL_DATA(), b);
return a;
}
}

/// <summary>
/// Emits the six tree-node fields. Each one is skipped when it equals its type's default.
/// </summary>
private static void Write(GriffonData.SkillTreeNode a, ProtoWriter b) {
if (((object) a).GetType() != typeof (GriffonData.SkillTreeNode)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GriffonData.SkillTreeNode) , ((object) a).GetType());
}
uint num1 = a.masterSkillCode;
if (num1 != (uint) default(uint)) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
ProtoWriter.WriteUInt32(num1, b);
}
uint num2 = a.parentMasterSkillCode;
if (num2 != (uint) default(uint)) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
ProtoWriter.WriteUInt32(num2, b);
}
int num3 = a.parentUseLevel;
if (num3 != default(int)) {
ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
ProtoWriter.WriteInt32(num3, b);
}
{
JOB jOB = a.jobCode;
if (jOB != default(JOB)) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
// Jobs use grouped wire numbers, 100 to 103, 200 to 203 and 300 to 303; for example, MONK is
// written as 201, and Read maps 201 back to MONK.
switch (jOB) {
case JOB.WARRIOR:
ProtoWriter.WriteInt32((int) 100, b);
break;
case JOB.SWORDMASTER:
ProtoWriter.WriteInt32((int) 101, b);
break;
case JOB.PALADIN:
ProtoWriter.WriteInt32((int) 102, b);
break;
case JOB.BERSERKER:
ProtoWriter.WriteInt32((int) 103, b);
break;
case JOB.FIGHTER:
ProtoWriter.WriteInt32((int) 200, b);
break;
case JOB.MONK:
ProtoWriter.WriteInt32((int) 201, b);
break;
case JOB.ASSASSIN:
ProtoWriter.WriteInt32((int) 202, b);
break;
case JOB.NINJA:
ProtoWriter.WriteInt32((int) 203, b);
break;
case JOB.MAGICIAN:
ProtoWriter.WriteInt32((int) 300, b);
break;
case JOB.WARLOCK:
ProtoWriter.WriteInt32((int) 301, b);
break;
case JOB.WIZARD:
ProtoWriter.WriteInt32((int) 302, b);
break;
case JOB.ALCHEMIST:
ProtoWriter.WriteInt32((int) 303, b);
break;
default:
ProtoBuf.ProtoWriter.ThrowEnumException(b, jOB);
break;
}
}
}
{
GriffonData.SkillTreeNode.AncestryType ancestry = a.Ancestry;
if (ancestry != default(GriffonData.SkillTreeNode.AncestryType)) {
ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
// Uses the same 0 to 3 table as the standalone AncestryType methods below, so a change here must
// be made there too.
switch (ancestry) {
case GriffonData.SkillTreeNode.AncestryType.Support:
ProtoWriter.WriteInt32((int) 0, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Normal:
ProtoWriter.WriteInt32((int) 1, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Special:
ProtoWriter.WriteInt32((int) 2, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Gaurd:
ProtoWriter.WriteInt32((int) 3, b);
break;
default:
ProtoBuf.ProtoWriter.ThrowEnumException(b, ancestry);
break;
}
}
}
int num4 = a.masterSkillMaxLevel;
if (num4 != default(int)) {
ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
ProtoWriter.WriteInt32(num4, b);
}
}

/// <summary>
/// Uses the same header loop, lazy creation and NoteObject registration as the SKILL_DATA reader,
/// so an empty message still yields a fresh node.
/// </summary>
private static GriffonData.SkillTreeNode Read(GriffonData.SkillTreeNode a, ProtoReader b) {
{uint num;int num2;int num3;while ((num2=b.ReadFieldHeader())>0) {if (a == null) ProtoReader.NoteObject(a = new GriffonData.SkillTreeNode(), b);switch (num2) {case 1:
num = b.ReadUInt32();
a.masterSkillCode = num;
break;
case 2:
num = b.ReadUInt32();
a.parentMasterSkillCode = num;
break;
case 3:
num3 = b.ReadInt32();
a.parentUseLevel = num3;
break;
case 4:
num3 = b.ReadInt32();
switch (num3) {
case 100:
a.jobCode = JOB.WARRIOR;
break;
case 101:
a.jobCode = JOB.SWORDMASTER;
break;
case 102:
a.jobCode = JOB.PALADIN;
break;
case 103:
a.jobCode = JOB.BERSERKER;
break;
case 200:
a.jobCode = JOB.FIGHTER;
break;
case 201:
a.jobCode = JOB.MONK;
break;
case 202:
a.jobCode = JOB.ASSASSIN;
break;
case 203:
a.jobCode = JOB.NINJA;
break;
case 300:
a.jobCode = JOB.MAGICIAN;
break;
case 301:
a.jobCode = JOB.WARLOCK;
break;
case 302:
a.jobCode = JOB.WIZARD;
break;
case 303:
a.jobCode = JOB.ALCHEMIST;
break;
default:
// Any number outside the twelve listed job codes throws.
b.ThrowEnumException(typeof(JOB), num3);
break;
}
break;
case 5:
num3 = b.ReadInt32();
switch (num3) {
case 0:
a.Ancestry = GriffonData.SkillTreeNode.AncestryType.Support;
break;
case 1:
a.Ancestry = GriffonData.SkillTreeNode.AncestryType.Normal;
break;
case 2:
a.Ancestry = GriffonData.SkillTreeNode.AncestryType.Special;
break;
case 3:
a.Ancestry = GriffonData.SkillTreeNode.AncestryType.Gaurd;
break;
default:
b.ThrowEnumException(typeof(GriffonData.SkillTreeNode.AncestryType), num3);
break;
}
break;
case 6:
num3 = b.ReadInt32();
a.masterSkillMaxLevel = num3;
break;
default:
b.SkipField();
break;
}
}
if (a == null)ProtoReader.NoteObject(a = new GriffonData.SkillTreeNode(), b);
return a;
}
}

/// <summary>
/// Writes the enum as field 1 of its own message, using the 0 to 3 table.
/// </summary>
private static void Write(GriffonData.SkillTreeNode.AncestryType a, ProtoWriter b) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
switch (a) {
case GriffonData.SkillTreeNode.AncestryType.Support:
ProtoWriter.WriteInt32((int) 0, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Normal:
ProtoWriter.WriteInt32((int) 1, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Special:
ProtoWriter.WriteInt32((int) 2, b);
break;
case GriffonData.SkillTreeNode.AncestryType.Gaurd:
ProtoWriter.WriteInt32((int) 3, b);
break;
default:
ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
break;
}
}

/// <summary>
/// Reads the bare varint without consuming a header, so the caller must already have positioned the
/// reader on the value. The parameter a is not consulted, and the result comes only from the number
/// read.
/// </summary>
private static GriffonData.SkillTreeNode.AncestryType Read(GriffonData.SkillTreeNode.AncestryType a, ProtoReader b) {
GriffonData.SkillTreeNode.AncestryType ancestryType = default(GriffonData.SkillTreeNode.AncestryType);
int num = b.ReadInt32();
switch (num) {
case 0:
ancestryType = GriffonData.SkillTreeNode.AncestryType.Support;
break;
case 1:
ancestryType = GriffonData.SkillTreeNode.AncestryType.Normal;
break;
case 2:
ancestryType = GriffonData.SkillTreeNode.AncestryType.Special;
break;
case 3:
ancestryType = GriffonData.SkillTreeNode.AncestryType.Gaurd;
break;
default:
// A number outside 0 to 3 throws, so the default assigned above is returned only for a matched
// case.
b.ThrowEnumException(typeof(GriffonData.SkillTreeNode.AncestryType), num);
break;
}
return ancestryType;
}
}
