/*
 * Converts the game's enums and the CharacterDramaData record to and from protobuf wire form with
 * ProtoBuf's writer and reader. Each enum has a Write that emits field header 1 followed by a
 * fixed wire number per member, and a Read that maps the number back. Both throw through
 * ProtoBuf's enum exception for any value outside their table. Each Write and Read pair must hold
 * the same number pairs, and CharacterDramaData's Write repeats those tables inline for its own
 * enum fields. CharacterDramaQuestionParam carries no fields: it is written empty, and reading
 * skips whatever fields arrive.
 */
using System;
using GriffonData;

#region
public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes an ACTION_ID as field 1, using a wire number taken from the list below rather than
    /// from the enum's own numeric value, so the two agree only where they happen to match. The
    /// checks run top to bottom and the first match returns; for example, FLY_DASH falls through
    /// fourteen checks and writes 57.
    /// </summary>
    private static void Write(ACTION_ID a, ProtoBuf.ProtoWriter b)
    {
        // The header is written before any value is matched, so when a value reaches the throw at
        // the end, the header is already in the writer.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        // Each branch writes its number and returns at once, so no value can write two numbers.
        // Gaps such as 1, 3 and 4 belong to no member, and Read rejects them.
        if (a == ACTION_ID.IDLE) {
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        }
        if (a == ACTION_ID.FREE) {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
            return;
        }
        if (a == ACTION_ID.CHARGE) {
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
            return;
        }
        if (a == ACTION_ID.FLY) {
            ProtoBuf.ProtoWriter.WriteInt32(7, b);
            return;
        }
        if (a == ACTION_ID.FLY2) {
            ProtoBuf.ProtoWriter.WriteInt32(8, b);
            return;
        }
        if (a == ACTION_ID.CHAT_IDLE) {
            ProtoBuf.ProtoWriter.WriteInt32(9, b);
            return;
        }
        if (a == ACTION_ID.MOVE) {
            ProtoBuf.ProtoWriter.WriteInt32(10, b);
            return;
        }
        if (a == ACTION_ID.CHARGE_MOVE) {
            ProtoBuf.ProtoWriter.WriteInt32(15, b);
            return;
        }
        if (a == ACTION_ID.FLY_MOVE) {
            ProtoBuf.ProtoWriter.WriteInt32(17, b);
            return;
        }
        if (a == ACTION_ID.CHAT_MOVE) {
            ProtoBuf.ProtoWriter.WriteInt32(19, b);
            return;
        }
        if (a == ACTION_ID.MOVE_L) {
            ProtoBuf.ProtoWriter.WriteInt32(20, b);
            return;
        }
        if (a == ACTION_ID.MOVE_R) {
            ProtoBuf.ProtoWriter.WriteInt32(30, b);
            return;
        }
        if (a == ACTION_ID.MOVE_B) {
            ProtoBuf.ProtoWriter.WriteInt32(40, b);
            return;
        }
        if (a == ACTION_ID.DASH) {
            ProtoBuf.ProtoWriter.WriteInt32(50, b);
            return;
        }
        if (a == ACTION_ID.FLY_DASH) {
            ProtoBuf.ProtoWriter.WriteInt32(57, b);
            return;
        }
        if (a == ACTION_ID.DMG_F) {
            ProtoBuf.ProtoWriter.WriteInt32(60, b);
            return;
        }
        if (a == ACTION_ID.DMG_B) {
            ProtoBuf.ProtoWriter.WriteInt32(61, b);
            return;
        }
        if (a == ACTION_ID.HOLD_LOOP) {
            ProtoBuf.ProtoWriter.WriteInt32(62, b);
            return;
        }
        if (a == ACTION_ID.DOWN_ST) {
            ProtoBuf.ProtoWriter.WriteInt32(70, b);
            return;
        }
        if (a == ACTION_ID.DOWN_LP) {
            ProtoBuf.ProtoWriter.WriteInt32(71, b);
            return;
        }
        if (a == ACTION_ID.DOWN_ED) {
            ProtoBuf.ProtoWriter.WriteInt32(72, b);
            return;
        }
        if (a == ACTION_ID.DOWN_ST_LP) {
            ProtoBuf.ProtoWriter.WriteInt32(73, b);
            return;
        }
        if (a == ACTION_ID.KNOCK_ST) {
            ProtoBuf.ProtoWriter.WriteInt32(80, b);
            return;
        }
        if (a == ACTION_ID.KNOCK_LP) {
            ProtoBuf.ProtoWriter.WriteInt32(81, b);
            return;
        }
        if (a == ACTION_ID.KNOCK_ED) {
            ProtoBuf.ProtoWriter.WriteInt32(82, b);
            return;
        }
        if (a == ACTION_ID.DEATH_ST) {
            ProtoBuf.ProtoWriter.WriteInt32(90, b);
            return;
        }
        if (a == ACTION_ID.DEATH_LP) {
            ProtoBuf.ProtoWriter.WriteInt32(91, b);
            return;
        }
        // DEATH_SP maps to 790 and sits between 91 and 100, so the wire numbers are not in
        // ascending order. Adding a member means picking a number not already used in this list
        // and adding the same pair to Read.
        if (a == ACTION_ID.DEATH_SP) {
            ProtoBuf.ProtoWriter.WriteInt32(790, b);
            return;
        }
        if (a == ACTION_ID.TIRED01) {
            ProtoBuf.ProtoWriter.WriteInt32(100, b);
            return;
        }
        if (a == ACTION_ID.TIRED02_ST) {
            ProtoBuf.ProtoWriter.WriteInt32(110, b);
            return;
        }
        if (a == ACTION_ID.TIRED02_LP) {
            ProtoBuf.ProtoWriter.WriteInt32(111, b);
            return;
        }
        if (a == ACTION_ID.TIRED02_ED) {
            ProtoBuf.ProtoWriter.WriteInt32(112, b);
            return;
        }
        if (a == ACTION_ID.ADVENT) {
            ProtoBuf.ProtoWriter.WriteInt32(120, b);
            return;
        }
        if (a == ACTION_ID.AT01) {
            ProtoBuf.ProtoWriter.WriteInt32(200, b);
            return;
        }
        if (a == ACTION_ID.AT02) {
            ProtoBuf.ProtoWriter.WriteInt32(201, b);
            return;
        }
        if (a == ACTION_ID.AT03) {
            ProtoBuf.ProtoWriter.WriteInt32(202, b);
            return;
        }
        if (a == ACTION_ID.SP01) {
            ProtoBuf.ProtoWriter.WriteInt32(210, b);
            return;
        }
        if (a == ACTION_ID.SP02) {
            ProtoBuf.ProtoWriter.WriteInt32(211, b);
            return;
        }
        if (a == ACTION_ID.SP03) {
            ProtoBuf.ProtoWriter.WriteInt32(212, b);
            return;
        }
        // Reached only by a value that matches none of the branches, such as an int cast to
        // ACTION_ID outside the listed members; ThrowEnumException is handed the writer and that
        // value.
        ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
    }
    /// <summary>
    /// Reads only the varint value: unlike Write, it does not deal with a field header, so the
    /// caller must already have read the header before calling it.
    /// </summary>
    private static ACTION_ID Read(ACTION_ID a, ProtoBuf.ProtoReader b)
    {
        // result stays at its default only on the throwing path; every matched number assigns and
        // returns straight away.
        ACTION_ID result = default(ACTION_ID);
        // ReadInt32 decodes the varint, so a number written by the Write above, such as 57, comes
        // back here as 57 and matches the FLY_DASH branch.
        int num = b.ReadInt32();
        if (num == 0) {
            result = ACTION_ID.IDLE;
            return result;
        }
        if (num == 2) {
            result = ACTION_ID.FREE;
            return result;
        }
        if (num == 5) {
            result = ACTION_ID.CHARGE;
            return result;
        }
        if (num == 7) {
            result = ACTION_ID.FLY;
            return result;
        }
        if (num == 8) {
            result = ACTION_ID.FLY2;
            return result;
        }
        if (num == 9) {
            result = ACTION_ID.CHAT_IDLE;
            return result;
        }
        if (num == 10) {
            result = ACTION_ID.MOVE;
            return result;
        }
        if (num == 15) {
            result = ACTION_ID.CHARGE_MOVE;
            return result;
        }
        if (num == 17) {
            result = ACTION_ID.FLY_MOVE;
            return result;
        }
        if (num == 19) {
            result = ACTION_ID.CHAT_MOVE;
            return result;
        }
        if (num == 20) {
            result = ACTION_ID.MOVE_L;
            return result;
        }
        if (num == 30) {
            result = ACTION_ID.MOVE_R;
            return result;
        }
        if (num == 40) {
            result = ACTION_ID.MOVE_B;
            return result;
        }
        if (num == 50) {
            result = ACTION_ID.DASH;
            return result;
        }
        if (num == 57) {
            result = ACTION_ID.FLY_DASH;
            return result;
        }
        if (num == 60) {
            result = ACTION_ID.DMG_F;
            return result;
        }
        if (num == 61) {
            result = ACTION_ID.DMG_B;
            return result;
        }
        if (num == 62) {
            result = ACTION_ID.HOLD_LOOP;
            return result;
        }
        if (num == 70) {
            result = ACTION_ID.DOWN_ST;
            return result;
        }
        if (num == 71) {
            result = ACTION_ID.DOWN_LP;
            return result;
        }
        if (num == 72) {
            result = ACTION_ID.DOWN_ED;
            return result;
        }
        if (num == 73) {
            result = ACTION_ID.DOWN_ST_LP;
            return result;
        }
        if (num == 80) {
            result = ACTION_ID.KNOCK_ST;
            return result;
        }
        if (num == 81) {
            result = ACTION_ID.KNOCK_LP;
            return result;
        }
        if (num == 82) {
            result = ACTION_ID.KNOCK_ED;
            return result;
        }
        if (num == 90) {
            result = ACTION_ID.DEATH_ST;
            return result;
        }
        if (num == 91) {
            result = ACTION_ID.DEATH_LP;
            return result;
        }
        // 790 is tested after 91 and before 100, in the same order as Write. The order has no
        // effect on the result because every number appears once, so a new pair can go anywhere in
        // the list as long as its number is unique.
        if (num == 790) {
            result = ACTION_ID.DEATH_SP;
            return result;
        }
        if (num == 100) {
            result = ACTION_ID.TIRED01;
            return result;
        }
        if (num == 110) {
            result = ACTION_ID.TIRED02_ST;
            return result;
        }
        if (num == 111) {
            result = ACTION_ID.TIRED02_LP;
            return result;
        }
        if (num == 112) {
            result = ACTION_ID.TIRED02_ED;
            return result;
        }
        if (num == 120) {
            result = ACTION_ID.ADVENT;
            return result;
        }
        if (num == 200) {
            result = ACTION_ID.AT01;
            return result;
        }
        if (num == 201) {
            result = ACTION_ID.AT02;
            return result;
        }
        if (num == 202) {
            result = ACTION_ID.AT03;
            return result;
        }
        if (num == 210) {
            result = ACTION_ID.SP01;
            return result;
        }
        if (num == 211) {
            result = ACTION_ID.SP02;
            return result;
        }
        if (num == 212) {
            result = ACTION_ID.SP03;
            return result;
        }
        // A number with no branch, for example 1 or 92, ends here, and ThrowEnumException is given
        // the enum type and the raw number.
        b.ThrowEnumException(typeof(ACTION_ID), num);
        // Reached only if ThrowEnumException returns instead of throwing; result is then still its
        // default.
        return result;
    }

    /// <summary>
    /// Maps CharacterDramaTarget's six members to 0 through 5, so, unlike ACTION_ID, the wire
    /// numbers are consecutive. CharacterDramaData's Write repeats this table inline for field 3,
    /// and the two must stay identical.
    /// </summary>
    private static void Write(CharacterDramaTarget a, ProtoBuf.ProtoWriter b)
    {
        // As with ACTION_ID, the header is field 1 with the varint wire type and is written before
        // the value is matched.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if (a == CharacterDramaTarget.LeftChara) {
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        }
        if (a == CharacterDramaTarget.RightChara) {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            return;
        }
        if (a == CharacterDramaTarget.Question) {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
            return;
        }
        if (a == CharacterDramaTarget.AnalysisOnly) {
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
            return;
        }
        if (a == CharacterDramaTarget.WaitToTap) {
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
            return;
        }
        if (a == CharacterDramaTarget.EventOnly) {
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
            return;
        }
        // A value outside the six listed members throws here, after the header has gone out.
        ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
    }
    /// <summary>
    /// The inverse of the Write above: reads the bare varint and maps 0 to LeftChara through 5 to
    /// EventOnly; 6 or any negative number reaches the throw.
    /// </summary>
    private static CharacterDramaTarget Read(CharacterDramaTarget a, ProtoBuf.ProtoReader b)
    {
        CharacterDramaTarget result = default(CharacterDramaTarget);
        int num = b.ReadInt32();
        if (num == 0) {
            result = CharacterDramaTarget.LeftChara;
            return result;
        }
        if (num == 1) {
            result = CharacterDramaTarget.RightChara;
            return result;
        }
        if (num == 2) {
            result = CharacterDramaTarget.Question;
            return result;
        }
        if (num == 3) {
            result = CharacterDramaTarget.AnalysisOnly;
            return result;
        }
        if (num == 4) {
            result = CharacterDramaTarget.WaitToTap;
            return result;
        }
        if (num == 5) {
            result = CharacterDramaTarget.EventOnly;
            return result;
        }
        b.ThrowEnumException(typeof(CharacterDramaTarget), num);
        return result;
    }

    /// <summary>
    /// Front writes 0 and Back writes 1, the same pair CharacterDramaData's Write uses inline for
    /// field 4.
    /// </summary>
    private static void Write(CharacterDramaPopType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if (a == CharacterDramaPopType.Front) {
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        }
        if (a == CharacterDramaPopType.Back) {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
    }
    /// <summary>
    /// Reading 0 gives Front and 1 gives Back; any other number, such as 2, throws.
    /// </summary>
    private static CharacterDramaPopType Read(CharacterDramaPopType a, ProtoBuf.ProtoReader b)
    {
        CharacterDramaPopType result = default(CharacterDramaPopType);
        int num = b.ReadInt32();
        if (num == 0) {
            result = CharacterDramaPopType.Front;
            return result;
        }
        if (num == 1) {
            result = CharacterDramaPopType.Back;
            return result;
        }
        b.ThrowEnumException(typeof(CharacterDramaPopType), num);
        return result;
    }

    /// <summary>
    /// Maps OutBack, OutFront, hShake and wShake to 0 through 3. CharacterDramaData's Write repeats
    /// this table twice, once each for fields 5 and 6.
    /// </summary>
    private static void Write(CharacterDramaEvent a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if (a == CharacterDramaEvent.OutBack) {
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        }
        if (a == CharacterDramaEvent.OutFront) {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            return;
        }
        if (a == CharacterDramaEvent.hShake) {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
            return;
        }
        if (a == CharacterDramaEvent.wShake) {
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
    }
    /// <summary>
    /// Reading 2 gives hShake and 3 gives wShake, while 4 or above, or any negative number, throws.
    /// </summary>
    private static CharacterDramaEvent Read(CharacterDramaEvent a, ProtoBuf.ProtoReader b)
    {
        CharacterDramaEvent result = default(CharacterDramaEvent);
        int num = b.ReadInt32();
        if (num == 0) {
            result = CharacterDramaEvent.OutBack;
            return result;
        }
        if (num == 1) {
            result = CharacterDramaEvent.OutFront;
            return result;
        }
        if (num == 2) {
            result = CharacterDramaEvent.hShake;
            return result;
        }
        if (num == 3) {
            result = CharacterDramaEvent.wShake;
            return result;
        }
        b.ThrowEnumException(typeof(CharacterDramaEvent), num);
        return result;
    }

    /// <summary>
    /// Open writes 0 and Close writes 1, matching the inline table CharacterDramaData's Write uses
    /// for field 7.
    /// </summary>
    private static void Write(CharacterDramaDescriptionEvent a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if (a == CharacterDramaDescriptionEvent.Open) {
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        }
        if (a == CharacterDramaDescriptionEvent.Close) {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
    }
    /// <summary>
    /// Any number other than 0 or 1 throws, in the same way as the other enum readers.
    /// </summary>
    private static CharacterDramaDescriptionEvent Read(CharacterDramaDescriptionEvent a, ProtoBuf.ProtoReader b)
    {
        CharacterDramaDescriptionEvent result = default(CharacterDramaDescriptionEvent);
        int num = b.ReadInt32();
        if (num == 0) {
            result = CharacterDramaDescriptionEvent.Open;
            return result;
        }
        if (num == 1) {
            result = CharacterDramaDescriptionEvent.Close;
            return result;
        }
        b.ThrowEnumException(typeof(CharacterDramaDescriptionEvent), num);
        return result;
    }

    /// <summary>
    /// Writes no fields, so an instance goes out as an empty message. The only work is rejecting
    /// derived types: ThrowUnexpectedSubtype is called whenever a's runtime type is not exactly
    /// CharacterDramaQuestionParam.
    /// </summary>
    private static void Write(CharacterDramaQuestionParam a, ProtoBuf.ProtoWriter b)
    {
        // a.GetType() dereferences a, so a must not be null when this method is called.
        if (a.GetType() != typeof(CharacterDramaQuestionParam)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CharacterDramaQuestionParam), a.GetType());
        }
    }
    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the message. It
    /// creates the instance the first time a field arrives and skips the contents of every field,
    /// because the type takes no values from the stream.
    /// </summary>
    private static CharacterDramaQuestionParam Read(CharacterDramaQuestionParam a, ProtoBuf.ProtoReader b)
    {
        int num;
        // Each pass reads one header; SkipField then consumes that field's body according to its
        // wire type, so the next header lines up.
        while ((num = b.ReadFieldHeader()) > 0) {
            // Only a null a is replaced; a non-null instance passed in is kept and returned as it
            // is.
            if (a == null) {
                CharacterDramaQuestionParam characterDramaQuestionParam = new CharacterDramaQuestionParam();
                // NoteObject registers the new instance with the reader before any further
                // reading, so the reader can track it.
                ProtoBuf.ProtoReader.NoteObject(characterDramaQuestionParam, b);
                a = characterDramaQuestionParam;
            }
            // Every field is skipped whatever its number, so data written by some other layout for
            // this type is read past rather than rejected.
            b.SkipField();
        }
        // An empty message never enters the loop body, so this second creation still gives the
        // caller a new instance instead of null.
        if (a == null) {
            CharacterDramaQuestionParam characterDramaQuestionParam2 = new CharacterDramaQuestionParam();
            ProtoBuf.ProtoReader.NoteObject(characterDramaQuestionParam2, b);
            a = characterDramaQuestionParam2;
        }
        // Returns either the caller's instance or one created above, so the result is never null.
        return a;
    }

    /// <summary>
    /// Writes a CharacterDramaData's fields in ascending field number, 1 to 12, leaving out any
    /// field whose value is its default: a zero int, a zero float, a null string or a null nullable
    /// enum. The enum fields do not call the enum Writes above but repeat their tables inline under
    /// their own header numbers, so a change to a mapping must be made in the enum's Write, its
    /// Read and here.
    /// </summary>
    private static void Write(CharacterDramaData a, ProtoBuf.ProtoWriter b)
    {
        // The same exact-type rule as for CharacterDramaQuestionParam applies: a derived instance
        // throws before any field is written.
        if (a.GetType() != typeof(CharacterDramaData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CharacterDramaData), a.GetType());
        }
        // id goes out as field 1 only when it is nonzero, so an id of 0 writes nothing at all.
        int num = a.id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.characterId;
        if (num2 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        }
        // Whether field 3 is written depends on the nullable being set, not on its value. A target
        // set to LeftChara writes header 3 and the value 0, whereas null writes nothing, so the
        // two stay distinct on the wire.
        CharacterDramaTarget? characterDramaTarget = a.target;
        if (characterDramaTarget != null) {
            // After the null check, GetValueOrDefault returns the value held, and its fallback
            // default is never used.
            CharacterDramaTarget targetValue = characterDramaTarget.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            CharacterDramaTarget characterDramaTarget2 = targetValue;
            if (characterDramaTarget2 == CharacterDramaTarget.LeftChara) {
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            } else if (characterDramaTarget2 == CharacterDramaTarget.RightChara) {
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
            } else if (characterDramaTarget2 == CharacterDramaTarget.Question) {
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
            } else if (characterDramaTarget2 == CharacterDramaTarget.AnalysisOnly) {
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
            } else if (characterDramaTarget2 == CharacterDramaTarget.WaitToTap) {
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
            } else if (characterDramaTarget2 == CharacterDramaTarget.EventOnly) {
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
            } else {
                // An unlisted target value throws here, after header 3 has already been written.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, characterDramaTarget2);
            }
        }
        // popType is field 4: null writes nothing, Front writes 0 and Back writes 1.
        CharacterDramaPopType? characterDramaPopType = a.popType;
        if (characterDramaPopType != null) {
            CharacterDramaPopType popTypeValue = characterDramaPopType.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            CharacterDramaPopType characterDramaPopType2 = popTypeValue;
            if (characterDramaPopType2 == CharacterDramaPopType.Front) {
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            } else if (characterDramaPopType2 == CharacterDramaPopType.Back) {
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(b, characterDramaPopType2);
            }
        }
        // eventLeft and eventRight share the CharacterDramaEvent table but go out under headers 5
        // and 6.
        CharacterDramaEvent? characterDramaEvent = a.eventLeft;
        if (characterDramaEvent != null) {
            CharacterDramaEvent eventLeftValue = characterDramaEvent.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            CharacterDramaEvent characterDramaEvent2 = eventLeftValue;
            if (characterDramaEvent2 == CharacterDramaEvent.OutBack) {
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.OutFront) {
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.hShake) {
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.wShake) {
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(b, characterDramaEvent2);
            }
        }
        // The same local is reused for eventRight; its eventLeft value is overwritten before it is
        // tested.
        characterDramaEvent = a.eventRight;
        if (characterDramaEvent != null) {
            CharacterDramaEvent eventRightValue = characterDramaEvent.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
            CharacterDramaEvent characterDramaEvent2 = eventRightValue;
            if (characterDramaEvent2 == CharacterDramaEvent.OutBack) {
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.OutFront) {
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.hShake) {
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
            } else if (characterDramaEvent2 == CharacterDramaEvent.wShake) {
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(b, characterDramaEvent2);
            }
        }
        // eventDescription is field 7 and uses the Open and Close table; null writes nothing.
        CharacterDramaDescriptionEvent? characterDramaDescriptionEvent = a.eventDescription;
        if (characterDramaDescriptionEvent != null) {
            CharacterDramaDescriptionEvent descriptionEventValue = characterDramaDescriptionEvent.GetValueOrDefault();
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
            CharacterDramaDescriptionEvent characterDramaDescriptionEvent2 = descriptionEventValue;
            if (characterDramaDescriptionEvent2 == CharacterDramaDescriptionEvent.Open) {
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            } else if (characterDramaDescriptionEvent2 == CharacterDramaDescriptionEvent.Close) {
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(b, characterDramaDescriptionEvent2);
            }
        }
        // descriptionID, field 8, is skipped when it is 0, like the other int fields.
        int num3 = a.descriptionID;
        if (num3 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        }
        // tapDelay is a float, so it is written with WriteSingle under the Fixed32 wire type,
        // which always takes four bytes, rather than as a varint.
        float num4 = a.tapDelay;
        // The test uses float equality: both 0f and -0f count as zero and are left out, whereas
        // NaN is never equal to 0f and is written.
        if (num4 != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(num4, b);
        }
        // text is field 10 with the String wire type, which writes a length prefix and then the
        // encoded bytes. Only null is left out, so an empty string still writes header 10 and a
        // length of 0.
        string text = a.text;
        if (text != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(text, b);
        }
        // index is field 11 and voiceID is field 12, each omitted when 0; they are the last
        // fields, so nothing is written after them.
        int num5 = a.index;
        if (num5 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num5, b);
        }
        int num6 = a.voiceID;
        if (num6 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num6, b);
        }
    }
}
#endregion
