/*
 * Provides tagged unions of nine to thirteen alternative types as structs, one struct per arity.
 * Each struct keeps the active alternative in a single object field and records which alternative
 * it is in the Which property, a zero-based index where the Nth type parameter maps to N minus
 * one. Values enter through the FromN factories or the AsTypeN setters, both of which set the
 * object and the index together. Values leave through the AsTypeN getters, which pass the current
 * index, the index they stand for and the stored object to Variant.CastIfValid. The five structs
 * share no state and differ only in how many slots they carry, so a change to one arity's pattern
 * has to be repeated in the others.
 */
namespace Griffon.Lorlavik
{
  /// <summary>
  /// Nine-way union in which Which ranges over 0 through 8 when set by a factory or setter. Because
  /// it is a struct it is copied on assignment, so setting AsTypeN on a copy leaves the original's
  /// value and tag unchanged.
  /// </summary>
  public struct Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>
  {
    /// <summary>
    /// Zero-based tag of the active slot: From1 and the AsType1 setter store 0, and From9 and the
    /// AsType9 setter store 8. The setter is private, so only this struct's factories and AsTypeN
    /// setters change it. A default instance has Which 0 and a null o, because no factory ran.
    /// </summary>
    public ulong Which { get; private set; }
    /// <summary>
    /// Holds whichever alternative is active, typed as object so one field can serve all nine
    /// slots. A value-type argument is boxed when stored here, and the getters rely on Which to
    /// know which slot the value belongs to.
    /// </summary>
    private object o;

    // *** Static constructors *** //
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From1(E1 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 0 }; }
    /// <summary>
    /// Each factory builds a fresh instance through an object initializer, which may use the
    /// private Which setter because it runs inside the struct. For example, From2 of x yields o = x
    /// and Which = 1.
    /// </summary>
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From2(E2 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 1 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From3(E3 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 2 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From4(E4 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 3 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From5(E5 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 4 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From6(E6 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 5 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From7(E7 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 6 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From8(E8 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 7 }; }
    /// <summary>
    /// Last factory for this arity; its tag 8 is the largest this struct assigns, one less than its
    /// nine type parameters.
    /// </summary>
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9> From9(E9 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9>() { o = o, Which = 8 }; }

    // *** Unsafe property accessors *** //
    public E1 AsType1
    {
      get
      {
        // Passes the current tag, this property's own index (0 for slot 1) and the stored object
        // to Variant.CastIfValid, and returns what that call yields as E1. What happens when the
        // tag and index differ is decided by that helper, not here.
        var v = Variant.CastIfValid<E1>(Which, 0, o);
        return v;
      }
      // Replaces the stored object and sets the tag to 0 together, so a following AsType1 read
      // passes a matching tag and index. Any alternative held before is dropped.
      set { o = value; Which = 0; }
    }
    public E2 AsType2
    {
      get
      {
        var v = Variant.CastIfValid<E2>(Which, 1, o);
        return v;
      }
      // Same pattern for slot 2: writing here moves the tag to 1 whatever was held before. A later
      // AsType1 read would then pass tag 1 and index 0 to CastIfValid.
      set { o = value; Which = 1; }
    }
    public E3 AsType3
    {
      get
      {
        var v = Variant.CastIfValid<E3>(Which, 2, o);
        return v;
      }
      set { o = value; Which = 2; }
    }
    public E4 AsType4
    {
      get
      {
        var v = Variant.CastIfValid<E4>(Which, 3, o);
        return v;
      }
      set { o = value; Which = 3; }
    }
    public E5 AsType5
    {
      get
      {
        // Slot 5 reads with index 4. The literal passed here and the one in the setter below must
        // stay equal, or a value written through this slot could not be read back through it.
        var v = Variant.CastIfValid<E5>(Which, 4, o);
        return v;
      }
      set { o = value; Which = 4; }
    }
    public E6 AsType6
    {
      get
      {
        var v = Variant.CastIfValid<E6>(Which, 5, o);
    return v;
      }
      set { o = value; Which = 5; }
    }
    public E7 AsType7
    {
      get
      {
        var v = Variant.CastIfValid<E7>(Which, 6, o);
        return v;
      }
      set { o = value; Which = 6; }
    }
    public E8 AsType8
    {
      get
      {
        var v = Variant.CastIfValid<E8>(Which, 7, o);
        return v;
      }
      set { o = value; Which = 7; }
    }
    public E9 AsType9
    {
      get
      {
        // Index 8 must match the tag that From9 and the AsType9 setter store, so this pair
        // round-trips the ninth alternative.
        var v = Variant.CastIfValid<E9>(Which, 8, o);
        return v;
      }
      set { o = value; Which = 8; }
    }
  }

  /// <summary>
  /// Ten-way union with the same layout as the nine-way struct plus one slot. Its tags run 0
  /// through 9, and slot 10 maps to index 9.
  /// </summary>
  public struct Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>
  {
    /// <summary>
    /// Active slot tag, 0 through 9 when set by this struct's own members; a default instance
    /// reports 0 with a null o.
    /// </summary>
    public ulong Which { get; private set; }
    /// <summary>
    /// Single storage field shared by all ten alternatives; value-type arguments are boxed when
    /// stored.
    /// </summary>
    private object o;

    // *** Static constructors *** //
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From1(E1 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 0 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From2(E2 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 1 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From3(E3 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 2 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From4(E4 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 3 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From5(E5 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 4 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From6(E6 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 5 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From7(E7 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 6 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From8(E8 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 7 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From9(E9 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 8 }; }
    /// <summary>
    /// Slot added at this arity: From10 of x gives o = x and Which = 9.
    /// </summary>
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10> From10(E10 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10>() { o = o, Which = 9 }; }

    // *** Unsafe property accessors *** //
    public E1 AsType1
    {
      get
      {
        // Reads pass index 0 and the current tag to Variant.CastIfValid, exactly as in the
        // nine-way struct.
        var v = Variant.CastIfValid<E1>(Which, 0, o);
        return v;
      }
      set { o = value; Which = 0; }
    }
    public E2 AsType2
    {
      get
      {
        var v = Variant.CastIfValid<E2>(Which, 1, o);
        return v;
      }
      set { o = value; Which = 1; }
    }
    public E3 AsType3
    {
      get
      {
        var v = Variant.CastIfValid<E3>(Which, 2, o);
        return v;
      }
      set { o = value; Which = 2; }
    }
    public E4 AsType4
    {
      get
      {
        var v = Variant.CastIfValid<E4>(Which, 3, o);
        return v;
      }
      set { o = value; Which = 3; }
    }
    public E5 AsType5
    {
      get
      {
        var v = Variant.CastIfValid<E5>(Which, 4, o);
        return v;
      }
      set { o = value; Which = 4; }
    }
    public E6 AsType6
    {
      get
      {
        var v = Variant.CastIfValid<E6>(Which, 5, o);
        return v;
      }
      set { o = value; Which = 5; }
    }
    public E7 AsType7
    {
      get
      {
        var v = Variant.CastIfValid<E7>(Which, 6, o);
        return v;
      }
      set { o = value; Which = 6; }
    }
    public E8 AsType8
    {
      get
      {
        var v = Variant.CastIfValid<E8>(Which, 7, o);
        return v;
      }
      set { o = value; Which = 7; }
    }
    public E9 AsType9
    {
      get
      {
        var v = Variant.CastIfValid<E9>(Which, 8, o);
        return v;
      }
      set { o = value; Which = 8; }
    }
    public E10 AsType10
    {
      get
      {
        // Index 9 pairs with the tag that From10 and the AsType10 setter write; the literals must
        // change together.
        var v = Variant.CastIfValid<E10>(Which, 9, o);
        return v;
      }
      // Writing slot 10 sets tag 9, so reads through any other AsTypeN now pass a tag that differs
      // from their own index.
      set { o = value; Which = 9; }
    }
  }

  /// <summary>
  /// Eleven-way union whose tags run 0 through 10. It repeats the ten-way struct's members and adds
  /// an eleventh slot.
  /// </summary>
  public struct Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>
  {
    /// <summary>
    /// Tag of the active slot, assigned only by this struct's factories and setters and 0 in a
    /// default instance.
    /// </summary>
    public ulong Which { get; private set; }
    /// <summary>
    /// Holds the current alternative as object; which of the eleven types it is comes from Which.
    /// </summary>
    private object o;

    // *** Static constructors *** //
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From1(E1 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 0 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From2(E2 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 1 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From3(E3 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 2 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From4(E4 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 3 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From5(E5 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 4 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From6(E6 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 5 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From7(E7 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 6 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From8(E8 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 7 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From9(E9 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 8 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From10(E10 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 9 }; }
    /// <summary>
    /// From11 stores tag 10, the highest this struct assigns.
    /// </summary>
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11> From11(E11 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11>() { o = o, Which = 10 }; }

    // *** Unsafe property accessors *** //
    public E1 AsType1
    {
      get
      {
        // Getter for slot 1 hands tag, index 0 and the stored object to Variant.CastIfValid; its
        // result is returned unchanged.
        var v = Variant.CastIfValid<E1>(Which, 0, o);
        return v;
      }
      set { o = value; Which = 0; }
    }
    public E2 AsType2
    {
      get
      {
        var v = Variant.CastIfValid<E2>(Which, 1, o);
        return v;
      }
      set { o = value; Which = 1; }
    }
    public E3 AsType3
    {
      get
      {
        var v = Variant.CastIfValid<E3>(Which, 2, o);
        return v;
      }
      set { o = value; Which = 2; }
    }
    public E4 AsType4
    {
      get
      {
        var v = Variant.CastIfValid<E4>(Which, 3, o);
        return v;
      }
      set { o = value; Which = 3; }
    }
    public E5 AsType5
    {
      get
      {
        var v = Variant.CastIfValid<E5>(Which, 4, o);
        return v;
      }
      set { o = value; Which = 4; }
    }
    public E6 AsType6
    {
      get
      {
        var v = Variant.CastIfValid<E6>(Which, 5, o);
        return v;
      }
      set { o = value; Which = 5; }
    }
    public E7 AsType7
    {
      get
      {
        var v = Variant.CastIfValid<E7>(Which, 6, o);
        return v;
      }
      set { o = value; Which = 6; }
    }
    public E8 AsType8
    {
      get
      {
        var v = Variant.CastIfValid<E8>(Which, 7, o);
        return v;
      }
      set { o = value; Which = 7; }
    }
    public E9 AsType9
    {
      get
      {
        var v = Variant.CastIfValid<E9>(Which, 8, o);
        return v;
      }
      set { o = value; Which = 8; }
    }
    public E10 AsType10
    {
      get
      {
        var v = Variant.CastIfValid<E10>(Which, 9, o);
        return v;
      }
      set { o = value; Which = 9; }
    }
    public E11 AsType11
    {
      get
      {
        // Slot 11 reads with index 10, matching From11 and the setter below.
        var v = Variant.CastIfValid<E11>(Which, 10, o);
        return v;
      }
      // Storing through slot 11 sets tag 10 at the same time as the value, keeping the two fields
      // consistent.
      set { o = value; Which = 10; }
    }
  }

  /// <summary>
  /// Twelve-way union with tags 0 through 11, built on the same pattern as the smaller arities.
  /// </summary>
  public struct Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>
  {
    /// <summary>
    /// Zero-based tag of the active slot, 0 through 11 when set by this struct's members.
    /// </summary>
    public ulong Which { get; private set; }
    /// <summary>
    /// Shared storage for all twelve alternatives; boxed when the stored value is a value type.
    /// </summary>
    private object o;

    // *** Static constructors *** //
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From1(E1 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 0 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From2(E2 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 1 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From3(E3 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 2 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From4(E4 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 3 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From5(E5 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 4 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From6(E6 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 5 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From7(E7 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 6 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From8(E8 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 7 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From9(E9 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 8 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From10(E10 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 9 }; }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From11(E11 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 10 }; }
    /// <summary>
    /// From12 stores tag 11. For example, From12 of x followed by an AsType12 read passes Which 11
    /// and index 11 to CastIfValid.
    /// </summary>
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12> From12(E12 o)
    { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12>() { o = o, Which = 11 }; }

    // *** Unsafe property accessors *** //
    public E1 AsType1
    {
      get
      {
        var v = Variant.CastIfValid<E1>(Which, 0, o);
        return v;
      }
      set { o = value; Which = 0; }
    }
    public E2 AsType2
    {
      get
      {
        // Slot 2 reads with index 1, the same tag that From2 and the AsType2 setter store.
        var v = Variant.CastIfValid<E2>(Which, 1, o);
                return v;
            }
            set { o = value; Which = 1; }
        }
        public E3 AsType3
        {
            get
            {
                var v = Variant.CastIfValid<E3>(Which, 2, o);
                return v;
            }
            set { o = value; Which = 2; }
        }
        public E4 AsType4
        {
            get
            {
                var v = Variant.CastIfValid<E4>(Which, 3, o);
                return v;
            }
            set { o = value; Which = 3; }
        }
        public E5 AsType5
        {
            get
            {
                var v = Variant.CastIfValid<E5>(Which, 4, o);
                return v;
            }
            set { o = value; Which = 4; }
        }
        public E6 AsType6
        {
            get
            {
                var v = Variant.CastIfValid<E6>(Which, 5, o);
                return v;
            }
            set { o = value; Which = 5; }
        }
        public E7 AsType7
        {
            get
            {
                var v = Variant.CastIfValid<E7>(Which, 6, o);
                return v;
            }
            set { o = value; Which = 6; }
        }
        public E8 AsType8
        {
            get
            {
                var v = Variant.CastIfValid<E8>(Which, 7, o);
                return v;
            }
            set { o = value; Which = 7; }
        }
        public E9 AsType9
        {
            get
            {
                var v = Variant.CastIfValid<E9>(Which, 8, o);
                return v;
            }
            set { o = value; Which = 8; }
        }
        public E10 AsType10
        {
            get
            {
                var v = Variant.CastIfValid<E10>(Which, 9, o);
                return v;
            }
            set { o = value; Which = 9; }
        }
        public E11 AsType11
        {
            get
            {
                var v = Variant.CastIfValid<E11>(Which, 10, o);
                return v;
            }
            set { o = value; Which = 10; }
        }
        public E12 AsType12
        {
            get
            {
                // Index 11 must equal the tag that From12 and the AsType12 setter use, so this
                // slot round-trips its value.
                var v = Variant.CastIfValid<E12>(Which, 11, o);
                return v;
            }
            // Writing slot 12 overwrites both the stored object and the tag, replacing whatever
            // alternative the struct held before.
            set { o = value; Which = 11; }
        }
    }

    /// <summary>
    /// Thirteen-way union, the widest arity here; its tags run 0 through 12 and fit easily in the
    /// ulong Which.
    /// </summary>
    public struct Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>
    {
        /// <summary>
        /// Tag of the active slot; only this struct's factories and AsTypeN setters change it, and
        /// a default instance has 0.
        /// </summary>
        public ulong Which { get; private set; }
        /// <summary>
        /// Single object field that holds whichever of the thirteen alternatives is active.
        /// </summary>
        private object o;

        // *** Static constructors *** //
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From1(E1 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 0 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From2(E2 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 1 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From3(E3 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 2 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From4(E4 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 3 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From5(E5 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 4 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From6(E6 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 5 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From7(E7 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 6 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From8(E8 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 7 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From9(E9 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 8 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From10(E10 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 9 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From11(E11 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 10 }; }
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From12(E12 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 11 }; }
        /// <summary>
        /// From13 stores tag 12, one less than the slot number, as with every factory in this file.
        /// </summary>
        public static Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13> From13(E13 o)
        { return new Variant<E1, E2, E3, E4, E5, E6, E7, E8, E9, E10, E11, E12, E13>() { o = o, Which = 12 }; }

        // *** Unsafe property accessors *** //
        public E1 AsType1
        {
            get
            {
                // Reading slot 1 passes index 0 with the current tag and stored object to
                // Variant.CastIfValid and returns its result.
                var v = Variant.CastIfValid<E1>(Which, 0, o);
                return v;
            }
            set { o = value; Which = 0; }
        }
        public E2 AsType2
        {
            get
            {
                var v = Variant.CastIfValid<E2>(Which, 1, o);
                return v;
            }
            set { o = value; Which = 1; }
        }
        public E3 AsType3
        {
            get
            {
                var v = Variant.CastIfValid<E3>(Which, 2, o);
                return v;
            }
            set { o = value; Which = 2; }
        }
        public E4 AsType4
        {
            get
            {
                var v = Variant.CastIfValid<E4>(Which, 3, o);
                return v;
            }
            set { o = value; Which = 3; }
        }
        public E5 AsType5
        {
            get
            {
                var v = Variant.CastIfValid<E5>(Which, 4, o);
                return v;
            }
            set { o = value; Which = 4; }
        }
        public E6 AsType6
        {
            get
            {
                var v = Variant.CastIfValid<E6>(Which, 5, o);
                return v;
            }
            set { o = value; Which = 5; }
        }
        public E7 AsType7
        {
            get
            {
                var v = Variant.CastIfValid<E7>(Which, 6, o);
                return v;
            }
            set { o = value; Which = 6; }
        }
        public E8 AsType8
        {
            get
            {
                var v = Variant.CastIfValid<E8>(Which, 7, o);
                return v;
            }
            set { o = value; Which = 7; }
        }
        public E9 AsType9
        {
            get
            {
                var v = Variant.CastIfValid<E9>(Which, 8, o);
                return v;
            }
            set { o = value; Which = 8; }
        }
        public E10 AsType10
        {
            get
            {
                var v = Variant.CastIfValid<E10>(Which, 9, o);
                return v;
            }
            set { o = value; Which = 9; }
        }
        public E11 AsType11
        {
            get
            {
                var v = Variant.CastIfValid<E11>(Which, 10, o);
                return v;
            }
            set { o = value; Which = 10; }
        }
        public E12 AsType12
        {
            get
            {
                var v = Variant.CastIfValid<E12>(Which, 11, o);
                return v;
            }
            set { o = value; Which = 11; }
        }
        public E13 AsType13
        {
            get
            {
                // Index 12 is the last index this struct checks and must match the tag that From13
                // and the AsType13 setter store.
                var v = Variant.CastIfValid<E13>(Which, 12, o);
                return v;
            }
            // Sets the value and the tag 12 together, so a later AsType13 read passes a matching
            // tag and index to CastIfValid.
            set { o = value; Which = 12; }
        }
    }
}
