/*
 * Converts eight network record types to and from a positional boxed form, and adds them to
 * network data lists. Each record has a static class with three extension methods. Box builds an
 * object array of the record's fields in a fixed order, boxing each field through BoxerTags or
 * through the nested type's own Box. Unbox reads a decoded value as an array and rebuilds the
 * record from the same indices. Add gives a list the element together with a lambda that calls
 * Box. Box and Unbox in each class must keep the same field order, and array fields go through
 * BoxerTags.Extend, which turns a per-element converter into a whole-array one.
 */
#pragma warning disable 1591, 0612

namespace Griffon.mission_protocol { using Sytavio = global::Griffon; // the names below still say Sytavio.Lorlavik

  #region Messages
  /// <summary>
  /// stamina_struct travels as three slots: objectid and stamina as uint, then updated_at as ulong.
  /// </summary>
  public static class stamina_structExtensions {
    /// <summary>
    /// Rather than boxing here, this passes the list a lambda bound to Box, so whatever the list
    /// boxes follows this class's slot order.
    /// </summary>
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<stamina_struct> list, stamina_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<stamina_struct>.Tag, x));
    }

    /// <summary>
    /// The tag argument is not read; its generic type only selects this overload. Each slot is
    /// converted with the tag of its declared type, so d[2] goes through the ulong tag while d[0]
    /// and d[1] use uint. Example: a decoded array of [7, 100, 5] yields objectid 7, stamina 100
    /// and updated_at 5.
    /// </summary>
    public static stamina_struct Unbox(this Sytavio.Lorlavik.BoxerTag<stamina_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      // Only indices 0 to 2 are read, with no length check here, so any extra slots are ignored.
      var d = o.UnboxArray();
      return new stamina_struct
      {
        objectid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        stamina = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
        updated_at = ((System.Func<Sytavio.Lorlavik.IDecoded, ulong>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<ulong>.Tag, x)))(d[2]),
      };
    }

    /// <summary>
    /// Builds a new object array in the slot order Unbox reads. For example, objectid 7, stamina
    /// 100 and updated_at 5 give [Box(7), Box(100), Box(5)], with the last one boxed through the
    /// ulong tag.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<stamina_struct> tag, stamina_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.objectid),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.stamina),
        ((System.Func<ulong, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<ulong>.Tag, y)))(x.updated_at),
      });
    }
  }

  /// <summary>
  /// guilditem_trophy_struct travels as two uint slots: itemcode at 0 and count at 1.
  /// </summary>
  public static class guilditem_trophy_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<guilditem_trophy_struct> list, guilditem_trophy_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<guilditem_trophy_struct>.Tag, x));
    }

    /// <summary>
    /// Reads itemcode from d[0] and count from d[1]; no further slots are looked at.
    /// </summary>
    public static guilditem_trophy_struct Unbox(this Sytavio.Lorlavik.BoxerTag<guilditem_trophy_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new guilditem_trophy_struct
      {
        itemcode = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        count = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
      };
    }

    /// <summary>
    /// Mirrors Unbox, so the array order of itemcode then count must match the indices read there.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<guilditem_trophy_struct> tag, guilditem_trophy_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.itemcode),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.count),
      });
    }
  }

  /// <summary>
  /// move_struct is the widest record here, with six slots that mix scalars, two nested vector
  /// records and two arrays.
  /// </summary>
  public static class move_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<move_struct> list, move_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<move_struct>.Tag, x));
    }

    /// <summary>
    /// Slot order is objectid, type, position, velocity, conditions, privateflag. The nested slots
    /// are decoded by the vector types' own Unbox, so those classes define their inner layout. Each
    /// of the two array slots uses Extend to turn a per-element Unbox into a function from one
    /// decoded value to an array, which is cast to a Func through its Invoke method group.
    /// </summary>
    public static move_struct Unbox(this Sytavio.Lorlavik.BoxerTag<move_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new move_struct
      {
        objectid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        type = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
        position = ((System.Func<Sytavio.Lorlavik.IDecoded, vector2_xz_direction>)(x => vector2_xz_directionExtensions.Unbox(Sytavio.Lorlavik.BoxerTag<vector2_xz_direction>.Tag, x)))(d[2]),
        velocity = ((System.Func<Sytavio.Lorlavik.IDecoded, vector2_xz>)(x => vector2_xzExtensions.Unbox(Sytavio.Lorlavik.BoxerTag<vector2_xz>.Tag, x)))(d[3]),
        conditions = ((System.Func<Sytavio.Lorlavik.IDecoded, battle_condition_struct[]>)Sytavio.Lorlavik.BoxerTags.Extend<battle_condition_struct>((Sytavio.Lorlavik.IDecoded x) => battle_condition_structExtensions.Unbox(Sytavio.Lorlavik.BoxerTag<battle_condition_struct>.Tag, x)).Invoke)(d[4]),
        privateflag = ((System.Func<Sytavio.Lorlavik.IDecoded, uint[]>)Sytavio.Lorlavik.BoxerTags.Extend<uint>((Sytavio.Lorlavik.IDecoded x) => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke)(d[5]),
      };
    }

    /// <summary>
    /// position and velocity are boxed by their extension classes. conditions and privateflag are
    /// boxed by lifting each element's Box through Extend, so each of those slots holds one boxed
    /// array value and the outer array keeps exactly six entries.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<move_struct> tag, move_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.objectid),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.type),
        ((System.Func<vector2_xz_direction, object>)(y => vector2_xz_directionExtensions.Box(Sytavio.Lorlavik.BoxerTag<vector2_xz_direction>.Tag, y)))(x.position),
        ((System.Func<vector2_xz, object>)(y => vector2_xzExtensions.Box(Sytavio.Lorlavik.BoxerTag<vector2_xz>.Tag, y)))(x.velocity),
        ((System.Func<battle_condition_struct[], object>)Sytavio.Lorlavik.BoxerTags.Extend<battle_condition_struct>((battle_condition_struct y) => battle_condition_structExtensions.Box(Sytavio.Lorlavik.BoxerTag<battle_condition_struct>.Tag, y)).Invoke)(x.conditions),
        ((System.Func<uint[], object>)Sytavio.Lorlavik.BoxerTags.Extend<uint>((uint y) => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)).Invoke)(x.privateflag),
      });
    }
  }

  /// <summary>
  /// round_result_character packs objectid, teamid, name and a point array into four slots.
  /// </summary>
  public static class round_result_characterExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<round_result_character> list, round_result_character element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<round_result_character>.Tag, x));
    }

    /// <summary>
    /// name comes back through the string tag. point is built as an int[] by Extend over the int
    /// tag, so its values are signed, unlike the uint ids.
    /// </summary>
    public static round_result_character Unbox(this Sytavio.Lorlavik.BoxerTag<round_result_character> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new round_result_character
      {
        objectid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        teamid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
        name = ((System.Func<Sytavio.Lorlavik.IDecoded, string>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<string>.Tag, x)))(d[2]),
        point = ((System.Func<Sytavio.Lorlavik.IDecoded, int[]>)Sytavio.Lorlavik.BoxerTags.Extend<int>((Sytavio.Lorlavik.IDecoded x) => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<int>.Tag, x)).Invoke)(d[3]),
      };
    }

    /// <summary>
    /// The int[] in slot 3 is boxed as a single value through Extend; the other slots hold the two
    /// boxed uint ids and the boxed name string.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<round_result_character> tag, round_result_character x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.objectid),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.teamid),
        ((System.Func<string, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<string>.Tag, y)))(x.name),
        ((System.Func<int[], object>)Sytavio.Lorlavik.BoxerTags.Extend<int>((int y) => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<int>.Tag, y)).Invoke)(x.point),
      });
    }
  }

  /// <summary>
  /// shout_message_struct holds a uint target followed by two strings, name then message.
  /// </summary>
  public static class shout_message_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<shout_message_struct> list, shout_message_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<shout_message_struct>.Tag, x));
    }

    /// <summary>
    /// name and message are both strings, so swapping d[1] and d[2] here would still compile but
    /// would silently exchange them. Keep this order aligned with Box.
    /// </summary>
    public static shout_message_struct Unbox(this Sytavio.Lorlavik.BoxerTag<shout_message_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new shout_message_struct
      {
        target = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        name = ((System.Func<Sytavio.Lorlavik.IDecoded, string>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<string>.Tag, x)))(d[1]),
        message = ((System.Func<Sytavio.Lorlavik.IDecoded, string>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<string>.Tag, x)))(d[2]),
      };
    }

    /// <summary>
    /// Writes target, name and message in that order, matching the indices Unbox reads.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<shout_message_struct> tag, shout_message_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.target),
        ((System.Func<string, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<string>.Tag, y)))(x.name),
        ((System.Func<string, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<string>.Tag, y)))(x.message),
      });
    }
  }

  /// <summary>
  /// public_drop_struct carries objectid, a vector2_xz position and an itemtype across three slots.
  /// </summary>
  public static class public_drop_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<public_drop_struct> list, public_drop_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<public_drop_struct>.Tag, x));
    }

    /// <summary>
    /// The middle slot is a nested record decoded by vector2_xzExtensions.Unbox, unlike the uint
    /// slots on either side of it.
    /// </summary>
    public static public_drop_struct Unbox(this Sytavio.Lorlavik.BoxerTag<public_drop_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new public_drop_struct
      {
        objectid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        position = ((System.Func<Sytavio.Lorlavik.IDecoded, vector2_xz>)(x => vector2_xzExtensions.Unbox(Sytavio.Lorlavik.BoxerTag<vector2_xz>.Tag, x)))(d[1]),
        itemtype = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[2]),
      };
    }

    /// <summary>
    /// position is boxed by vector2_xzExtensions, so slot 1 holds whatever that class produces
    /// instead of a scalar.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<public_drop_struct> tag, public_drop_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.objectid),
        ((System.Func<vector2_xz, object>)(y => vector2_xzExtensions.Box(Sytavio.Lorlavik.BoxerTag<vector2_xz>.Tag, y)))(x.position),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.itemtype),
      });
    }
  }

  /// <summary>
  /// teampoint_struct is two uint slots: teamid then point.
  /// </summary>
  public static class teampoint_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<teampoint_struct> list, teampoint_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<teampoint_struct>.Tag, x));
    }

    /// <summary>
    /// Example: a decoded [2, 30] yields teamid 2 and point 30.
    /// </summary>
    public static teampoint_struct Unbox(this Sytavio.Lorlavik.BoxerTag<teampoint_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new teampoint_struct
      {
        teamid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        point = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
      };
    }

    /// <summary>
    /// Returns [Box(teamid), Box(point)], the inverse of Unbox.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<teampoint_struct> tag, teampoint_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.teamid),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.point),
      });
    }
  }

  /// <summary>
  /// hateaddvalue_struct uses four slots: two uint ids followed by two int amounts.
  /// </summary>
  public static class hateaddvalue_structExtensions {
    public static void Add(this Sytavio.Lorlavik.NetworkDataList<hateaddvalue_struct> list, hateaddvalue_struct element)
    {
      list.Add(element, x => Box(Sytavio.Lorlavik.BoxerTag<hateaddvalue_struct>.Tag, x));
    }

    /// <summary>
    /// The two amounts are declared int and read with the int tag, not uint, so add_static_hate and
    /// add_volatiliy_hate come back as signed values while objectid and targetid stay unsigned.
    /// </summary>
    public static hateaddvalue_struct Unbox(this Sytavio.Lorlavik.BoxerTag<hateaddvalue_struct> tag, Sytavio.Lorlavik.IDecoded o)
    {
      var d = o.UnboxArray();
      return new hateaddvalue_struct
      {
        objectid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[0]),
        targetid = ((System.Func<Sytavio.Lorlavik.IDecoded, uint>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<uint>.Tag, x)))(d[1]),
        add_static_hate = ((System.Func<Sytavio.Lorlavik.IDecoded, int>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<int>.Tag, x)))(d[2]),
        add_volatiliy_hate = ((System.Func<Sytavio.Lorlavik.IDecoded, int>)(x => Sytavio.Lorlavik.BoxerTags.Unbox(Sytavio.Lorlavik.BoxerTag<int>.Tag, x)))(d[3]),
      };
    }

    /// <summary>
    /// Keeps the uint, uint, int, int order. Slots 2 and 3 must be boxed with the int tag to match
    /// the tag Unbox uses to read them.
    /// </summary>
    public static object Box(this Sytavio.Lorlavik.BoxerTag<hateaddvalue_struct> tag, hateaddvalue_struct x)
    {
      return (new object[] {
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.objectid),
        ((System.Func<uint, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<uint>.Tag, y)))(x.targetid),
        ((System.Func<int, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<int>.Tag, y)))(x.add_static_hate),
        ((System.Func<int, object>)(y => Sytavio.Lorlavik.BoxerTags.Box(Sytavio.Lorlavik.BoxerTag<int>.Tag, y)))(x.add_volatiliy_hate),
      });
    }
  }

  #endregion

}
