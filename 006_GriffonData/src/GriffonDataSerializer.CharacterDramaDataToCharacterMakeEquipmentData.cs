/*
 * Converts three game data records to and from the protobuf wire format, using hand-written
 * protobuf-net reader and writer routines on a custom TypeModel. Each Read loops over field
 * headers until the reader reports the end of the message. It creates the target object only when
 * first needed and registers it with the reader before filling it. Each Write emits only
 * non-default values and maps enums to explicit wire numbers. The matching Read accepts those
 * numbers back and throws on any enum number it does not know. Unknown field numbers are skipped,
 * and repeated integer fields are appended to what the object already holds.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

using Solleren.Griffon.Network;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Fills a drama entry from the reader, either by merging into the given instance or by
    /// building a new one when a is null. The returned object is never null, even for an empty
    /// message. Unlike the two character-make readers below, this one builds the object with the
    /// public constructor. Any initial values the constructor sets therefore survive for fields the
    /// message leaves out.
    /// </summary>
    private static global::GriffonData.CharacterDramaData Read(global::GriffonData.CharacterDramaData a, ProtoReader b){
      // These locals carry the most recently decoded enum across loop iterations. nullable3 is
      // shared by the left and right event fields, and each branch overwrites it before assigning
      // it.
      global::GriffonData.CharacterDramaTarget? nullable = default(global::GriffonData.CharacterDramaTarget);
      global::GriffonData.CharacterDramaPopType? nullable2 = default(global::GriffonData.CharacterDramaPopType);
      global::GriffonData.CharacterDramaEvent? nullable3 = default(global::GriffonData.CharacterDramaEvent);
      global::GriffonData.CharacterDramaDescriptionEvent? nullable4 = default(global::GriffonData.CharacterDramaDescriptionEvent);
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop. Fields may arrive in any order. If a scalar field number repeats, the later value
      // simply overwrites the earlier one.
      while ((fieldNumber = b.ReadFieldHeader()) > 0){
        int num;
        if (fieldNumber == 1)
        {
          // The object is created inside each branch rather than up front, so an instance passed
          // in by the caller is filled in place. NoteObject registers a newly built instance with
          // the reader, which protobuf-net uses for reference tracking.
          if (a == null)
          {
            global::GriffonData.CharacterDramaData characterDramaData = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData, b);
            a = characterDramaData;
          }
          // Integer fields 1, 2, 8, 11 and 12 store the decoded varint directly, with no range
          // check.
          num = b.ReadInt32();
          a.id = num;
        }
        else if (fieldNumber == 2){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData2 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData2, b);
            a = characterDramaData2;
          }
          num = b.ReadInt32();
          a.characterId = num;
        }
        else if (fieldNumber == 3){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData3 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData3, b);
            a = characterDramaData3;
          }
          // Wire numbers map explicitly to target names and are not taken as the enum's own
          // ordinals: 0 is LeftChara, 1 is RightChara, 2 is Question, 3 is AnalysisOnly, 4 is WaitToTap
          // and 5 is EventOnly. Anything else throws, so a new target needs a branch here as well as in
          // the enum.
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              if (num != 2){
                if (num != 3){
                  if (num != 4){
                    if (num != 5){
                      // ThrowEnumException throws, so a bad number never reaches the assignment
                      // below. For example, a wire value of 6 aborts before a.target is touched.
                      b.ThrowEnumException(typeof(global::GriffonData.CharacterDramaTarget), num);
                    }
                    else{
                      nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.EventOnly);
                    }
                  }
                  else{
                    nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.WaitToTap);
                  }
                }
                else{
                  nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.AnalysisOnly);
                }
              }
              else{
                nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.Question);
              }
            }
            else{
              nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.RightChara);
            }
          }
          else{
            nullable = new global::GriffonData.CharacterDramaTarget?(GriffonData.CharacterDramaTarget.LeftChara);
          }
          // target is nullable, and a message without field 3 never enters this branch. It
          // therefore leaves whatever the instance already held.
          a.target = nullable;
        }
        else if (fieldNumber == 4){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData4 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData4, b);
            a = characterDramaData4;
          }
          // Wire 0 means Front and 1 means Back. Any other number throws instead of being
          // stored.
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              b.ThrowEnumException(typeof(global::GriffonData.CharacterDramaPopType), num);
            }
            else{
              nullable2 = new global::GriffonData.CharacterDramaPopType?(GriffonData.CharacterDramaPopType.Back);
            }
          }
          else{
            nullable2 = new global::GriffonData.CharacterDramaPopType?(GriffonData.CharacterDramaPopType.Front);
          }
          a.popType = nullable2;
        }
        else if (fieldNumber == 5){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData5 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData5, b);
            a = characterDramaData5;
          }
          // Wire 0 is OutBack, 1 is OutFront, 2 is hShake and 3 is wShake.
          // Field 6 uses the identical table for the right-hand event, so any change must be made
          // in both places.
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              if (num != 2){
                if (num != 3){
                  b.ThrowEnumException(typeof(global::GriffonData.CharacterDramaEvent), num);
                }
                else{
                  nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.wShake);
                }
              }
              else{
                nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.hShake);
              }
            }
            else{
              nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.OutFront);
            }
          }
          else{
            nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.OutBack);
          }
          // eventLeft receives the value just decoded into nullable3. For example, wire 1 stores
          // OutFront.
          a.eventLeft = nullable3;
        }
        else if (fieldNumber == 6){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData6 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData6, b);
            a = characterDramaData6;
          }
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              if (num != 2){
                if (num != 3){
                  b.ThrowEnumException(typeof(global::GriffonData.CharacterDramaEvent), num);
                }
                else{
                  nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.wShake);
                }
              }
              else{
                nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.hShake);
              }
            }
            else{
              nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.OutFront);
            }
          }
          else{
            nullable3 = new global::GriffonData.CharacterDramaEvent?(GriffonData.CharacterDramaEvent.OutBack);
          }
          // Field 6 is decoded with the same table as field 5, into the shared nullable3. For
          // example, wire 2 stores hShake here regardless of what eventLeft received earlier.
          a.eventRight = nullable3;
        }
        else if (fieldNumber == 7){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData7 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData7, b);
            a = characterDramaData7;
          }
          // Wire 0 is Open and 1 is Close. Other numbers throw.
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              b.ThrowEnumException(typeof(global::GriffonData.CharacterDramaDescriptionEvent), num);
            }
            else{
              nullable4 = new global::GriffonData.CharacterDramaDescriptionEvent?(GriffonData.CharacterDramaDescriptionEvent.Close);
            }
          }
          else{
            nullable4 = new global::GriffonData.CharacterDramaDescriptionEvent?(GriffonData.CharacterDramaDescriptionEvent.Open);
          }
          // As with the other enum fields, eventDescription changes only when field 7 is present
          // and holds 0 or 1.
          a.eventDescription = nullable4;
        }
        else if (fieldNumber == 8){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData8 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData8, b);
            a = characterDramaData8;
          }
          num = b.ReadInt32();
          a.descriptionID = num;
        }
        else if (fieldNumber == 9){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData9 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData9, b);
            a = characterDramaData9;
          }
          // tapDelay is read as a single-precision float, unlike the varint fields around it.
          float num2 = b.ReadSingle();
          a.tapDelay = num2;
        }
        else if (fieldNumber == 10){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData10 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData10, b);
            a = characterDramaData10;
          }
          string text = b.ReadString();
          // A null string is not assigned, so text keeps its previous value rather than being
          // cleared.
          if (text != null){
            a.text = text;
          }
        }
        else if (fieldNumber == 11){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData11 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData11, b);
            a = characterDramaData11;
          }
          num = b.ReadInt32();
          a.index = num;
        }
        else if (fieldNumber == 12){
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData12 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData12, b);
            a = characterDramaData12;
          }
          num = b.ReadInt32();
          a.voiceID = num;
        }
        else{
          // Unrecognised field numbers are consumed with SkipField, so messages carrying extra
          // fields still decode. The object is created first, so a message made only of unknown
          // fields still yields an instance.
          if (a == null){
            global::GriffonData.CharacterDramaData characterDramaData13 = new global::GriffonData.CharacterDramaData();
            ProtoReader.NoteObject(characterDramaData13, b);
            a = characterDramaData13;
          }
          b.SkipField();
        }
      }
      // An empty message, with no headers at all, reaches this point with a still null and gets a
      // freshly constructed instance.
      if (a == null){
        global::GriffonData.CharacterDramaData characterDramaData14 = new global::GriffonData.CharacterDramaData();
        ProtoReader.NoteObject(characterDramaData14, b);
        a = characterDramaData14;
      }
      return a;
    }
    /// <summary>
    /// Writes gender as field 1 and the three integer arrays as fields 2, 3 and 4. Each array
    /// element gets its own Variant header, which is the unpacked repeated layout; the matching
    /// Read accepts this layout as well as the packed one.
    /// </summary>
    private static void Write(global::GriffonData.CharacterMakeBodyData a, ProtoWriter b)
    {
      // Only the exact type is supported. A derived instance throws rather than being written
      // without its extra members.
      if (a.GetType() != typeof(GriffonData.CharacterMakeBodyData)){
        TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.CharacterMakeBodyData), a.GetType());
      }
      Solleren.Griffon.Network.GENDER gENDER = a.Gender;
      // MALE is omitted, so only FEMALE reaches the wire, as 1, and any other gender value throws.
      // A reader that sees no field 1 leaves Gender untouched.
      if (gENDER != Solleren.Griffon.Network.GENDER.MALE){
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        if (gENDER != Solleren.Griffon.Network.GENDER.MALE){
          if (gENDER != Solleren.Griffon.Network.GENDER.FEMALE){
            ProtoWriter.ThrowEnumException(b, gENDER);
          }
          else{
            ProtoWriter.WriteInt32(1, b);
          }
        }
        else{
          ProtoWriter.WriteInt32(0, b);
        }
      }
      // A null array writes nothing, and so does an empty one. For example, HairStyle {3, 7} emits
      // two field-2 headers, each followed by its varint.
      int[] hairStyle = a.HairStyle;
      if (hairStyle != null){
        int[] array = hairStyle;
        for (int i = 0; i < array.Length; i++){
          int value = array[i];
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
          ProtoWriter.WriteInt32(value, b);
        }
      }
      int[] hairColor = a.HairColor;
      if (hairColor != null){
        int[] array2 = hairColor;
        for (int j = 0; j < array2.Length; j++){
          int value2 = array2[j];
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
          ProtoWriter.WriteInt32(value2, b);
        }
      }
      int[] face = a.Face;
      if (face != null){
        int[] array3 = face;
        for (int k = 0; k < array3.Length; k++){
          int value3 = array3[k];
          ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
          ProtoWriter.WriteInt32(value3, b);
        }
      }
    }

    /// <summary>
    /// Fills a body record, creating it with GetUninitializedObject when a is null. No constructor
    /// runs in that case, and every member starts at its type default. Gender goes through the 0/1
    /// table, and the three integer arrays are appended to rather than replaced.
    /// </summary>
    private static GriffonData.CharacterMakeBodyData Read(GriffonData.CharacterMakeBodyData a, ProtoReader b)
    {
      Solleren.Griffon.Network.GENDER gENDER = default(Solleren.Griffon.Network.GENDER);
      int fieldNumber;
      // Each header read here is either the single gender field, the first element of an array
      // run, or an unknown field to skip.
      while ((fieldNumber = b.ReadFieldHeader()) > 0){
        int num;
        if (fieldNumber == 1){
          if (a == null){
            a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          // Wire 0 is MALE and 1 is FEMALE. Any other number throws before Gender is set.
          if (num != 0){
            if (num != 1){
              b.ThrowEnumException(typeof(Solleren.Griffon.Network.GENDER), num);
            }
            else{
              gENDER = Solleren.Griffon.Network.GENDER.FEMALE;
            }
          }
          else{
            gENDER = Solleren.Griffon.Network.GENDER.MALE;
          }
          a.Gender = gENDER;
        }
        else if (fieldNumber == 2){
          if (a == null){
            a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
            ProtoReader.NoteObject(a, b);
          }
          // The current array is captured so the values read now can be appended after it. This
          // gives merge semantics when the caller passes an existing object or when the field
          // appears more than once in the stream.
          int[] hairStyle = a.HairStyle;
          List<int> list = new List<int>();
          int num2;
          // Both encodings are accepted. The String wire type is a packed, length-prefixed run,
          // and Variant is one element per header.
          if (b.WireType == WireType.String){
            // StartSubItem reads the length prefix, and HasSubValue stays true until that many
            // bytes are consumed. EndSubItem then returns the reader to the enclosing message.
            SubItemToken token = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)){
              list.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(token, b);
          }
          else{
						// For unpacked data, the first value's header has already been consumed.
						// TryReadFieldHeader then consumes further headers only while they carry
						// this same field number, so a consecutive run is gathered into one list.
						// Any other header is left for the outer loop.
						num2 = b.FieldNumber;
            do{
              list.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num2));
          }
          int[] array;

          // num2 is reused here as the length of the existing array, or 0 when there is none.
          if (hairStyle == null){
            num2 = 0;
          }
          else{
            num2 = hairStyle.Length;
          }
          int num3 = num2;
          // The new array holds the old values followed by the new ones. For example, existing {4}
          // plus packed 9 and 10 gives length 3 and contents {4, 9, 10}. A fresh array is assigned
          // even when the run added nothing.
          array = new int[num3 + list.Count];

					if (num3 != 0){
						hairStyle.CopyTo(array, 0);
          }
          list.CopyTo(array, num3);
          array = array;
          if (array != null){
            a.HairStyle = array;
          }
        }
        else if (fieldNumber == 3){
          if (a == null){
            a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
            ProtoReader.NoteObject(a, b);
          }
          // HairColor goes through the same read-and-append steps as HairStyle. For example, two
          // separate field-3 runs of {1} and {2} end as {1, 2}.
          int[] hairColor = a.HairColor;
          List<int> list2 = new List<int>();
          int num4;
          if (b.WireType == WireType.String){
            SubItemToken token2 = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)){
              list2.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(token2, b);
          }
          else{
            num4 = b.FieldNumber;
            do{
              list2.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num4));
          }
          int[] array2;
          if (hairColor == null){
            num4 = 0;
          }
          else{
            num4 = hairColor.Length;
          }
          int num5 = num4;
          array2 = new int[num5 + list2.Count];
          if (num5 != 0){
            hairColor.CopyTo(array2, 0);
          }
          list2.CopyTo(array2, num5);
          array2 = array2;
          if (array2 != null){
            a.HairColor = array2;
          }
        }
        else if (fieldNumber == 4){
          if (a == null){
            a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
            ProtoReader.NoteObject(a, b);
          }
          // Face is merged in the same way, so an existing Face array keeps its elements in front
          // of the newly read ones.
          int[] face = a.Face;
          List<int> list3 = new List<int>();
          int num6;
          if (b.WireType == WireType.String){
            SubItemToken token3 = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)){
              list3.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(token3, b);
          }
          else{
            num6 = b.FieldNumber;
            do{
              list3.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num6));
          }
          int[] array3;
          if (face == null){
            num6 = 0;
          }
          else{
            num6 = face.Length;
          }
          int num7 = num6;
          array3 = new int[num7 + list3.Count];
          if (num7 != 0){
            face.CopyTo(array3, 0);
          }
          list3.CopyTo(array3, num7);
          array3 = array3;
          if (array3 != null){
            a.Face = array3;
          }
        }else{
          // Unknown fields are skipped after making sure an instance exists, matching the drama
          // reader.
          if (a == null){
            a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
            ProtoReader.NoteObject(a, b);
          }
          b.SkipField();
        }
      }
      // An empty message yields an uninitialized instance whose arrays stay null and whose Gender
      // keeps its type default.
      if (a == null){
        a = (GriffonData.CharacterMakeBodyData)BclHelpers.GetUninitializedObject(typeof(GriffonData.CharacterMakeBodyData));
        ProtoReader.NoteObject(a, b);
      }
      return a;
    }
    /// <summary>
    /// Encodes the equipment selection. NONE, MALE and zero integers are omitted, so zero
    /// counts as "unset" for every numeric slot.
    /// </summary>
    private static void Write(global::GriffonData.CharacterMakeEquipmentData a, ProtoWriter b)
    {
      if (((object)a).GetType() != typeof(global::GriffonData.CharacterMakeEquipmentData)){
        TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.CharacterMakeEquipmentData), ((object)a).GetType());
      }
      // Job codes are grouped by hundreds. WARRIOR, SWORDMASTER, PALADIN and BERSERKER are 100 to
      // 103. FIGHTER, MONK, ASSASSIN and NINJA are 200 to 203. MAGICIAN, WARLOCK, WIZARD and
      // ALCHEMIST are 300 to 303. NONE writes no field, and any job outside this list throws. For
      // example, MONK writes header 1 and then 201.
      Solleren.Griffon.Network.JOB jOB = a.Job;
      if (jOB != Solleren.Griffon.Network.JOB.NONE){
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        if (jOB != Solleren.Griffon.Network.JOB.WARRIOR){
          if (jOB != Solleren.Griffon.Network.JOB.SWORDMASTER){
            if (jOB != Solleren.Griffon.Network.JOB.PALADIN){
              if (jOB != Solleren.Griffon.Network.JOB.BERSERKER){
                if (jOB != Solleren.Griffon.Network.JOB.FIGHTER){
                  if (jOB != Solleren.Griffon.Network.JOB.MONK){
                    if (jOB != Solleren.Griffon.Network.JOB.ASSASSIN){
                      if (jOB != Solleren.Griffon.Network.JOB.NINJA){
                        if (jOB != Solleren.Griffon.Network.JOB.MAGICIAN){
                          if (jOB != Solleren.Griffon.Network.JOB.WARLOCK){
                            if (jOB != Solleren.Griffon.Network.JOB.WIZARD){
                              if (jOB != Solleren.Griffon.Network.JOB.ALCHEMIST){
                                ProtoWriter.ThrowEnumException(b, jOB);
                              }else{
                                ProtoWriter.WriteInt32(303, b);
                              }
                            }else{
                              ProtoWriter.WriteInt32(302, b);
                            }
                          }else{
                            ProtoWriter.WriteInt32(301, b);
                          }
                        }else{
                          ProtoWriter.WriteInt32(300, b);
                        }
                      }else{
                        ProtoWriter.WriteInt32(203, b);
                      }
                    }else{
                      ProtoWriter.WriteInt32(202, b);
                    }
                  }else{
                    ProtoWriter.WriteInt32(201, b);
                  }
                }else{
                  ProtoWriter.WriteInt32(200, b);
                }
              }else{
                ProtoWriter.WriteInt32(103, b);
              }
            }else{
              ProtoWriter.WriteInt32(102, b);
            }
          }else{
            ProtoWriter.WriteInt32(101, b);
          }
        }else{
          ProtoWriter.WriteInt32(100, b);
        }
      }
      // Gender follows the same rule as in the body record: MALE is omitted, FEMALE is written as
      // 1, and anything else throws.
      Solleren.Griffon.Network.GENDER gENDER = a.Gender;
      if (gENDER != Solleren.Griffon.Network.GENDER.MALE){
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        if (gENDER != Solleren.Griffon.Network.GENDER.MALE){
          if (gENDER != Solleren.Griffon.Network.GENDER.FEMALE){
            ProtoWriter.ThrowEnumException(b, gENDER);
          }
          else{
            ProtoWriter.WriteInt32(1, b);
          }
        }
        else{
          ProtoWriter.WriteInt32(0, b);
        }
      }
      // Fields 3 to 11 are plain integers, written in field order and only when nonzero. Under the
      // standard varint rule, WriteInt32 encodes a negative value in ten bytes.
      int face = a.Face;
      if (face != 0){
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(face, b);
      }
      int hairstyle = a.Hairstyle;
      if (hairstyle != 0){
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(hairstyle, b);
      }
      int haircolor = a.Haircolor;
      if (haircolor != 0){
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(haircolor, b);
      }
      int head = a.Head;
      if (head != 0){
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(head, b);
      }
      int body = a.Body;
      if (body != 0){
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteInt32(body, b);
      }
      int leg = a.Leg;
      if (leg != 0){
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoWriter.WriteInt32(leg, b);
      }
      int weaponRight = a.WeaponRight;
      if (weaponRight != 0){
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
        ProtoWriter.WriteInt32(weaponRight, b);
      }
      int weaponLeft = a.WeaponLeft;
      if (weaponLeft != 0){
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
        ProtoWriter.WriteInt32(weaponLeft, b);
      }
      int motionID = a.MotionID;
      if (motionID != 0){
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
        ProtoWriter.WriteInt32(motionID, b);
      }
    }
    /// <summary>
    /// Fills an equipment record, creating it without a constructor when a is null. Because the
    /// writer drops NONE, MALE and zeros, a missing field leaves its member as it was. That is the
    /// type default for a new object, or the caller's old value when merging into an existing one.
    /// As a result, writing a zero never clears a slot on an object being merged into.
    /// </summary>
    private static global::GriffonData.CharacterMakeEquipmentData Read(global::GriffonData.CharacterMakeEquipmentData a, ProtoReader b)
    {
      Solleren.Griffon.Network.JOB jOB = default(Solleren.Griffon.Network.JOB);
      Solleren.Griffon.Network.GENDER gENDER = default(Solleren.Griffon.Network.GENDER);
      int fieldNumber;
      while ((fieldNumber = b.ReadFieldHeader()) > 0){
        int num;
        if (fieldNumber == 1){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          // Only the twelve codes 100 to 103, 200 to 203 and 300 to 303 are accepted. Any other
          // number throws, including 0. NONE is expected only through the field's absence.
          num = b.ReadInt32();
          if (num != 100){
            if (num != 101){
              if (num != 102){
                if (num != 103){
                  if (num != 200){
                    if (num != 201){
                      if (num != 202){
                        if (num != 203){
                          if (num != 300){
                            if (num != 301){
                              if (num != 302){
                                // For example, wire 202 fails the first six tests and resolves to
                                // ASSASSIN, while 303 reaches the innermost test and resolves to
                                // ALCHEMIST.
                                if (num != 303){
                                  b.ThrowEnumException(typeof(Solleren.Griffon.Network.JOB), num);
                                }else{
                                  jOB = Solleren.Griffon.Network.JOB.ALCHEMIST;
                                }
                              }else{
                                jOB = Solleren.Griffon.Network.JOB.WIZARD;
                              }
                            }else{
                              jOB = Solleren.Griffon.Network.JOB.WARLOCK;
                            }
                          }else{
                            jOB = Solleren.Griffon.Network.JOB.MAGICIAN;
                          }
                        }else{
                          jOB = Solleren.Griffon.Network.JOB.NINJA;
                        }
                      }else{
                        jOB = Solleren.Griffon.Network.JOB.ASSASSIN;
                      }
                    }else{
                      jOB = Solleren.Griffon.Network.JOB.MONK;
                    }
                  }else{
                    jOB = Solleren.Griffon.Network.JOB.FIGHTER;
                  }
                }else{
                  jOB = Solleren.Griffon.Network.JOB.BERSERKER;
                }
              }else{
                jOB = Solleren.Griffon.Network.JOB.PALADIN;
              }
            }else{
              jOB = Solleren.Griffon.Network.JOB.SWORDMASTER;
            }
          }else{
            jOB = Solleren.Griffon.Network.JOB.WARRIOR;
          }
          jOB = jOB;
          a.Job = jOB;
        }
        else if (fieldNumber == 2){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          // The gender table is the same 0/1 mapping as in the body reader. An absent field 2
          // leaves Gender unset.
          num = b.ReadInt32();
          if (num != 0){
            if (num != 1){
              b.ThrowEnumException(typeof(Solleren.Griffon.Network.GENDER), num);
            }
            else{
              gENDER = Solleren.Griffon.Network.GENDER.FEMALE;
            }
          }
          else{
            gENDER = Solleren.Griffon.Network.GENDER.MALE;
          }
          gENDER = gENDER;
          a.Gender = gENDER;
        }
        else if (fieldNumber == 3){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          // Fields 3 to 11 map one-to-one onto integer members with no range check. Any int32,
          // including 0 or a negative number, is stored as read.
          num = b.ReadInt32();
          a.Face = num;
        }
        else if (fieldNumber == 4){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.Hairstyle = num;
        }
        else if (fieldNumber == 5){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.Haircolor = num;
        }
        else if (fieldNumber == 6){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.Head = num;
        }
        else if (fieldNumber == 7){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.Body = num;
        }
        else if (fieldNumber == 8){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.Leg = num;
        }
        else if (fieldNumber == 9){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.WeaponRight = num;
        }
        else if (fieldNumber == 10){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.WeaponLeft = num;
        }
        else if (fieldNumber == 11){
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          num = b.ReadInt32();
          a.MotionID = num;
        }
        else{
          // Any field number above 11, or one not listed above, is skipped so that newer senders
          // stay readable.
          if (a == null){
            a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
            ProtoReader.NoteObject(a, b);
          }
          b.SkipField();
        }
      }
      // An empty message yields an instance with every slot at zero and Job and Gender at their
      // type defaults.
      if (a == null){
        a = (global::GriffonData.CharacterMakeEquipmentData)BclHelpers.GetUninitializedObject(typeof(global::GriffonData.CharacterMakeEquipmentData));
        ProtoReader.NoteObject(a, b);
      }
      return a;
    }

}
