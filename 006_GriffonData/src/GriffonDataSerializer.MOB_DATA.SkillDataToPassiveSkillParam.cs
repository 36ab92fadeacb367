/*
 * Converts five data types (SkillData, MobDataAIParam, NgwordData, PassiveSkillData and
 * PassiveSkillParam) to protobuf wire format, and reads four of them back, through static Write
 * and Read overloads on this partial TypeModel. Each Write first rejects subclass instances. It
 * then emits only the fields that differ from their default, each under a fixed field number and
 * wire type. Each Read loops over field headers until the reader reports the end of the message,
 * dispatching on the number and skipping unknown ones. Nested values recurse: dictionary entries
 * go through KeyValuePair overloads inside sub-items, and list elements go through BclHelpers
 * net-object calls, so field numbers, wire types and keys must stay identical between each Write
 * and its Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
#pragma warning disable 1591, 0612, 3021
  public sealed partial class GriffonDataSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes id as field 1 and level as field 2, both varints; a zero value is left out, so a
    /// SkillData with id 0 and level 0 produces an empty message that still reads back as a fresh
    /// object.
    /// </summary>
    private static void Write(GriffonData.MOB_DATA.SkillData obj, global::ProtoBuf.ProtoWriter writer) {
      var __typeObj0 = obj.GetType();
      // The check compares the exact runtime type, so an instance of a class derived from
      // SkillData throws here rather than being written with only its base fields.
      if (__typeObj0 != typeof(GriffonData.MOB_DATA.SkillData)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.MOB_DATA.SkillData), __typeObj0);
      }
      uint Dataid = obj.id;
      if(Dataid != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(Dataid, writer);
      }
      int Datalevel = obj.level;
      // A negative level is still written; as a plain varint int32 it is sign-extended, so -1
      // takes ten bytes on the wire.
      if(Datalevel != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(Datalevel, writer);
      }
    }
    /// <summary>
    /// obj may be null or an existing instance; fields present in the data overwrite its members,
    /// and fields absent from the data leave them untouched.
    /// </summary>
    private static GriffonData.MOB_DATA.SkillData Read(GriffonData.MOB_DATA.SkillData obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop, since real field numbers are always positive.
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1: {
            // The object is created lazily on the first field and passed to NoteObject so that
            // reference tracking knows the instance before its content is filled in.
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.SkillData(), reader); }
            uint id = reader.ReadUInt32();
            obj.id = id;
            break;
          }
          case 2: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.SkillData(), reader); }
            int level = reader.ReadInt32();
            obj.level = level;
            break;
          }
          default: {
            // Unknown field numbers still create the object; SkipField then discards the payload
            // according to its wire type, so data carrying extra fields reads without error.
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.SkillData(), reader); }
            reader.SkipField();
            break;
          }
        }
      }
      // With an empty message the loop body never runs, and this line makes sure the caller still
      // gets a new SkillData instead of null.
      if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.SkillData(), reader); }
      return obj;
    }
    /// <summary>
    /// Name is written as field 1 and Value as field 2, with null strings left out; AIParams
    /// becomes repeated field 3, with one length-delimited sub-item per dictionary entry.
    /// </summary>
    private static void Write(GriffonData.MOB_DATA.MobDataAIParam obj, global::ProtoBuf.ProtoWriter writer) {
      var __typeObj0 = obj.GetType();
      if (__typeObj0 != typeof(GriffonData.MOB_DATA.MobDataAIParam)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.MOB_DATA.MobDataAIParam), __typeObj0);
      }
      string Dataname = obj.Name;
      if(Dataname != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(Dataname, writer);
      }
      string Datavalue = obj.Value;
      if(Datavalue != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(Datavalue, writer);
      }
      // A null dictionary and an empty dictionary both write nothing, so on reading they are
      // indistinguishable and AIParams keeps whatever value the target object already had.
      System.Collections.Generic.Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> DataAIParams = obj.AIParams;
      if(DataAIParams != null) {
        // The dictionary must not be changed while this loop runs, or MoveNext throws
        // InvalidOperationException.
        global::System.Collections.Generic.Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam>.Enumerator en = DataAIParams.GetEnumerator();
        while (en.MoveNext()) {
          var tmp = en.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          // StartSubItem returns a token that EndSubItem uses to close the length-delimited block;
          // every start must be closed with its own token, in nesting order.
          var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
          // The whole key/value entry goes to the KeyValuePair overload of Write, which decides
          // how the key and the value are laid out inside the sub-item.
          Write(tmp, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
      }
    }
    private static GriffonData.MOB_DATA.MobDataAIParam Read(GriffonData.MOB_DATA.MobDataAIParam obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        string tmpString;
        switch(fieldNumber) {
          case 1: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.MobDataAIParam(), reader); }
            tmpString = reader.ReadString();
            // A null result is not assigned, so an existing Name survives; the same rule applies
            // to Value below.
            if(tmpString != null) obj.Name = tmpString;
            break;
          }
          case 2: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.MobDataAIParam(), reader); }
            tmpString = reader.ReadString();
            if(tmpString != null) obj.Value = tmpString;
            break;
          }
          case 3: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.MobDataAIParam(), reader); }
            // An existing dictionary is reused, so entries read here are merged into it; a new one
            // is created only when AIParams is null.
            System.Collections.Generic.Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> tmpDataAIParams = obj.AIParams;
            System.Collections.Generic.Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> oldtmpDataAIParams = tmpDataAIParams;
            if(tmpDataAIParams == null) { tmpDataAIParams = new System.Collections.Generic.Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam>(); }
            // FieldNumber is 3 at this point; it is captured so that the loop keeps going only
            // while the following headers repeat field 3.
            int num = reader.FieldNumber;
            do {
              // The pair starts as a default KeyValuePair with a null key and value, and is
              // replaced by whatever the KeyValuePair Read overload builds from the sub-item.
              global::System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam> tmp = default(global::System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>);
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              tmp = Read(tmp, reader);
              // After the sub-item closes, the pair is added through ICollection.Add; for a
              // Dictionary this throws ArgumentException on a key already present (from earlier
              // entries or the pre-existing dictionary) and ArgumentNullException on a null key.
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
              ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>>)tmpDataAIParams).Add(tmp);
            } while(reader.TryReadFieldHeader(num));
            // Assignment is needed only when a new dictionary was created; an existing one was
            // filled in place.
            if(oldtmpDataAIParams != tmpDataAIParams) obj.AIParams = tmpDataAIParams;
            break;
          }
          default: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.MobDataAIParam(), reader); }
            reader.SkipField();
            break;
          }
        }
      }
      if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.MOB_DATA.MobDataAIParam(), reader); }
      return obj;
    }
    /// <summary>
    /// Word is written as field 1 and ReplaceWord as field 2, both as length-prefixed strings, and
    /// a null string is left out.
    /// </summary>
    private static void Write(GriffonData.NgwordData obj, global::ProtoBuf.ProtoWriter writer) {
      var __typeObj0 = obj.GetType();
      if (__typeObj0 != typeof(GriffonData.NgwordData)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.NgwordData), __typeObj0);
      }
      string Dataword = obj.Word;
      if(Dataword != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(Dataword, writer);
      }
      string DatareplaceWord = obj.ReplaceWord;
      if(DatareplaceWord != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(DatareplaceWord, writer);
      }
    }
    /// <summary>
    /// Mirrors the Write above: a string field is assigned only when ReadString returns non-null,
    /// and unknown fields are skipped.
    /// </summary>
    private static GriffonData.NgwordData Read(GriffonData.NgwordData obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        string tmpString;
        switch(fieldNumber) {
          case 1: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.NgwordData(), reader); }
            tmpString = reader.ReadString();
            if(tmpString != null) obj.Word = tmpString;
            break;
          }
          case 2: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.NgwordData(), reader); }
            tmpString = reader.ReadString();
            if(tmpString != null) obj.ReplaceWord = tmpString;
            break;
          }
          default: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.NgwordData(), reader); }
            reader.SkipField();
            break;
          }
        }
      }
      if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.NgwordData(), reader); }
      return obj;
    }
    /// <summary>
    /// code is written as field 1; each element of paramList is written under repeated field 2 as a
    /// net object with key 87 and AsReference, so a PassiveSkillParam instance that appears more
    /// than once is written in full once and referred to afterwards.
    /// </summary>
    private static void Write(GriffonData.PassiveSkillData obj, global::ProtoBuf.ProtoWriter writer) {
      var __typeObj0 = obj.GetType();
      if (__typeObj0 != typeof(GriffonData.PassiveSkillData)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.PassiveSkillData), __typeObj0);
      }
      int Datacode = obj.code;
      if(Datacode != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(Datacode, writer);
      }
      GriffonData.PassiveSkillParam[] DataparamList = obj.paramList;
      if(DataparamList != null) {
        int j;
        for(j = 0; j < DataparamList.Length ; j++) {
          // Null elements are skipped, so an array [a, null, b] reads back as [a, b] and the
          // indices after the gap shift down.
          if(DataparamList[j] != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // UseConstructor makes the reader run the type's constructor when it creates the
            // instance; the key 87 and these options must match the ReadNetObject call in Read.
            ProtoBuf.BclHelpers.WriteNetObject(DataparamList[j], writer, 87, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
          }
        }
      }
    }
    private static GriffonData.PassiveSkillData Read(GriffonData.PassiveSkillData obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.PassiveSkillData(), reader); }
            int code = reader.ReadInt32();
            obj.code = code;
            break;
          }
          case 2: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.PassiveSkillData(), reader); }
            // Reading appends to the existing array instead of replacing it.
            GriffonData.PassiveSkillParam[] tmpparamList = obj.paramList;
            GriffonData.PassiveSkillParam[] oldparamList = tmpparamList;
            // Elements are gathered in a List first, because their count is known only once the
            // run of field-2 headers ends.
            System.Collections.Generic.List<GriffonData.PassiveSkillParam> tmpresizebleparamList = new System.Collections.Generic.List<GriffonData.PassiveSkillParam>();
            int num = reader.FieldNumber;
            do {
              // With AsReference, each call returns either a newly built PassiveSkillParam or the
              // instance already read for an earlier back-reference.
              tmpresizebleparamList.Add((GriffonData.PassiveSkillParam)ProtoBuf.BclHelpers.ReadNetObject(null, reader, 87, typeof(GriffonData.PassiveSkillParam), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor));
            } while(reader.TryReadFieldHeader(num));
            GriffonData.PassiveSkillParam[] l_paramList = tmpparamList;
            int l_paramListLen;
            // The length of the existing array, or zero when there is none.
            if(tmpparamList != null) {
            l_paramListLen = l_paramList.Length;
            } else {
            l_paramListLen = 0;            }
            int l_paramListOffset = l_paramListLen;
            // Example: if paramList already held 2 items and this run read 3, the new array has
            // length 5, with the old items at 0–1 and the new ones at 2–4; if field 2 appears in
            // separate runs split by other fields, each run appends in turn.
            tmpparamList = new GriffonData.PassiveSkillParam[l_paramListLen + tmpresizebleparamList.Count];
            // The copy is skipped when nothing existed, which also keeps it from touching a null
            // array.
            if (l_paramListOffset != 0) l_paramList.CopyTo(tmpparamList, 0);
            tmpresizebleparamList.CopyTo(tmpparamList, l_paramListOffset);
            // A new array is allocated every time, so this comparison is always true and paramList
            // is always replaced.
            if(oldparamList != tmpparamList) obj.paramList = tmpparamList;
            break;
          }
          default: {
            if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.PassiveSkillData(), reader); }
            reader.SkipField();
            break;
          }
        }
      }
      if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new GriffonData.PassiveSkillData(), reader); }
      return obj;
    }
    /// <summary>
    /// Writes fields 1 to 9. Numbers and the bool are left out when they hold their default,
    /// strings are left out when null, and both enums are converted through explicit wire-number
    /// tables.
    /// </summary>
    private static void Write(GriffonData.PassiveSkillParam obj, global::ProtoBuf.ProtoWriter writer) {
      var __typeObj0 = obj.GetType();
      if (__typeObj0 != typeof(GriffonData.PassiveSkillParam)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.PassiveSkillParam), __typeObj0);
      }
      int Datalevel = obj.level;
      if(Datalevel != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(Datalevel, writer);
      }
      string Dataname = obj.name;
      if(Dataname != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(Dataname, writer);
      }
      string Datadescription = obj.description;
      if(Datadescription != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(Datadescription, writer);
      }
      // PREFIX_GROUP is written as an explicit number per member, so the wire value does not
      // follow the enum's declared order. OTHER maps to 99, for example.
      Solleren.Griffon.Network.PREFIX_GROUP DataprefixGroup = obj.prefixGroup;
      // STATUS_UP equals the default here, so it is skipped by this check and the STATUS_UP case below is
      // never reached from this path. A reader that finds no field 4 leaves prefixGroup at its
      // default.
      if(DataprefixGroup != default(Solleren.Griffon.Network.PREFIX_GROUP)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        // Wire numbers run 0 to 31 and then jump to 99, leaving 32–98 unused; a value missing from
        // this table, such as an integer cast to PREFIX_GROUP, falls to ThrowEnumException and
        // aborts the write.
        switch(DataprefixGroup) {
          case Solleren.Griffon.Network.PREFIX_GROUP.STATUS_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ADD_CONDITION_TYPE: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.CRITICAL: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.STATUS: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.RESISTANCE_CONDITION_TYPE: global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.DAMAGE_REDUCE: global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE_EX_MOB: global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_ATTACK_MOB: global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY_EX: global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.COOLTIME_REDUCE: global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_ABILITY: global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.QUEST_RESPAWAN_ADDITIONAL_CONDITION: global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.PVP_RESPAWAN_ADDITIONAL_CONDITION: global::ProtoBuf.ProtoWriter.WriteInt32((int)15, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ENVERVATION: global::ProtoBuf.ProtoWriter.WriteInt32((int)16, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.CREEP_DAMAGE_REDUCE: global::ProtoBuf.ProtoWriter.WriteInt32((int)17, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ENDURANCE: global::ProtoBuf.ProtoWriter.WriteInt32((int)18, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE_EX: global::ProtoBuf.ProtoWriter.WriteInt32((int)19, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.PASSIVE_CONDITION: global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.SKILL_LEVEL_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)21, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_EXPERIENCE_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)22, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_GOLD_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)23, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_CRYSTAL_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)24, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_RECOVERY: global::ProtoBuf.ProtoWriter.WriteInt32((int)25, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_CONDITION: global::ProtoBuf.ProtoWriter.WriteInt32((int)26, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_DISCOVERY_RATE_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int)27, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY: global::ProtoBuf.ProtoWriter.WriteInt32((int)28, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY_HPRATE: global::ProtoBuf.ProtoWriter.WriteInt32((int)29, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_GUARD_ABILITY: global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.EX_REPLACE_GUARD_ABILITY: global::ProtoBuf.ProtoWriter.WriteInt32((int)31, writer); break;
          case Solleren.Griffon.Network.PREFIX_GROUP.OTHER: global::ProtoBuf.ProtoWriter.WriteInt32((int)99, writer); break;
          default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, DataprefixGroup); break;
        }
      }
      int Dataargument = obj.argument;
      // As with the other ints, a negative argument is sign-extended to a ten-byte varint.
      if(Dataargument != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(Dataargument, writer);
      }
      float DataeffectValue = obj.effectValue;
      // The comparison is against 0: -0.0 is equal to 0 and is left out, while NaN never compares
      // equal and is written as four Fixed32 bytes.
      if(DataeffectValue != default(float)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(DataeffectValue, writer);
      }
      string DataiconName = obj.iconName;
      if(DataiconName != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(DataiconName, writer);
      }
      // Presence here depends on null, not on the default, so any non-null job is written,
      // including one equal to the enum's default value, unlike prefixGroup above.
      System.Nullable<Solleren.Griffon.Network.JOB> Datajob = obj.job;
      if(Datajob != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        // Job wire numbers are grouped by hundreds (for example, FIGHTER is written as 200 and
        // ALCHEMIST as 303); any value outside this table throws.
        switch(Datajob.Value) {
          case Solleren.Griffon.Network.JOB.WARRIOR: global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer); break;
          case Solleren.Griffon.Network.JOB.SWORDMASTER: global::ProtoBuf.ProtoWriter.WriteInt32((int)101, writer); break;
          case Solleren.Griffon.Network.JOB.PALADIN: global::ProtoBuf.ProtoWriter.WriteInt32((int)102, writer); break;
          case Solleren.Griffon.Network.JOB.BERSERKER: global::ProtoBuf.ProtoWriter.WriteInt32((int)103, writer); break;
          case Solleren.Griffon.Network.JOB.FIGHTER: global::ProtoBuf.ProtoWriter.WriteInt32((int)200, writer); break;
          case Solleren.Griffon.Network.JOB.MONK: global::ProtoBuf.ProtoWriter.WriteInt32((int)201, writer); break;
          case Solleren.Griffon.Network.JOB.ASSASSIN: global::ProtoBuf.ProtoWriter.WriteInt32((int)202, writer); break;
          case Solleren.Griffon.Network.JOB.NINJA: global::ProtoBuf.ProtoWriter.WriteInt32((int)203, writer); break;
          case Solleren.Griffon.Network.JOB.MAGICIAN: global::ProtoBuf.ProtoWriter.WriteInt32((int)300, writer); break;
          case Solleren.Griffon.Network.JOB.WARLOCK: global::ProtoBuf.ProtoWriter.WriteInt32((int)301, writer); break;
          case Solleren.Griffon.Network.JOB.WIZARD: global::ProtoBuf.ProtoWriter.WriteInt32((int)302, writer); break;
          case Solleren.Griffon.Network.JOB.ALCHEMIST: global::ProtoBuf.ProtoWriter.WriteInt32((int)303, writer); break;
          default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, Datajob.Value); break;
        }
      }
      bool DataisSecret = obj.isSecret;
      // false is left out; true is written as varint 1.
      if(DataisSecret != default(bool)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(DataisSecret, writer);
      }
    }
  }

#pragma warning restore 1591, 0612, 3021
