/*
 * Tagged union over fourteen type parameters: one object field holds the value, and Which records
 * the parameter it was stored as. Tags are numbered 0 to 13, so E1 is 0 and E14 is 13. Values
 * enter through the FromN factories or the AsTypeN setters, and each of these writes both fields
 * together so the tag and the object stay paired. An AsTypeN getter passes the current tag, its
 * own index and the object to Variant.CastIfValid.
 */
using Griffon;

namespace Griffon.Lorlavik {
  // 判別共用体型   
  // 与えた値の型がコンストラクタ内で定義された型の
  // いずれかを示すことを保証する   
  public struct Variant<E1, E2, E3, E4, E5, E6
                  , E7, E8, E9, E10, E11, E12, E13, E14> {
    /// <summary>
    /// Typed as object so any of the fourteen types fits, which boxes value types. In
    /// default(Variant) this field is null and Which is 0.
    /// </summary>
    private object o;
    /// <summary>
    /// Outside code can change the tag only through the FromN factories or the AsTypeN setters. The
    /// tag, not the object's runtime type, marks the case: if E1 and E2 are both string, From1 and
    /// From2 still produce tags 0 and 1.
    /// </summary>
    public ulong Which { get; private set; }

    #region From系メソッド
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From1(E1 o) {
      // In the initializer, the left-hand o is the field and the right-hand o is the parameter.
      // There is no null check, so a null reference for E1 is stored with tag 0.
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=0};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From2(E2 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=1};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From3(E3 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=2};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From4(E4 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=3};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From5(E5 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=4};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From6(E6 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=5};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From7(E7 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=6};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From8(E8 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=7};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From9(E9 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=8};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From10(E10 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=9};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From11(E11 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=10};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From12(E12 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=11};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From13(E13 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=12};
    }
    public static Variant<E1, E2, E3, E4, E5, E6, E7, E8
      , E9, E10, E11, E12, E13, E14> From14(E14 o) {
      return new Variant<E1, E2, E3, E4, E5, E6, E7, E8
        , E9, E10, E11, E12, E13, E14>{o=o, Which=13};
    }
    #endregion
    
    #region AsType系メソッド
    public E1 AsType1 {
      // Passes tag, index 0 and object; a variant built by From3 arrives here with Which 2, not 0.
      get {return Variant.CastIfValid<E1>(Which, 0, o);}
      // Replaces both value and tag, so assigning AsType1 on a variant holding an E5 makes it an
      // E1 case. Because this is a struct, only the variable written to changes, not copies taken
      // before.
      set {o=value; Which=0;}
    }
    public E2 AsType2 {
      get {return Variant.CastIfValid<E2>(Which, 1, o);}
      set {o=value; Which=1;}
    }
    public E3 AsType3 {
      get {return Variant.CastIfValid<E3>(Which, 2, o);}
      set {o=value; Which=2;}
    }
    public E4 AsType4 {
      get {return Variant.CastIfValid<E4>(Which, 3, o);}
      set {o=value; Which=3;}
    }
    public E5 AsType5 {
      get {return Variant.CastIfValid<E5>(Which, 4, o);}
      set {o=value; Which=4;}
    }
    public E6 AsType6 {
      get {return Variant.CastIfValid<E6>(Which, 5, o);}
      set {o=value; Which=5;}
    }
    public E7 AsType7 {
      get {return Variant.CastIfValid<E7>(Which, 6, o);}
      set {o=value; Which=6;}
    }
    public E8 AsType8 {
      get {return Variant.CastIfValid<E8>(Which, 7, o);}
      set {o=value; Which=7;}
    }
    public E9 AsType9 {
      get {return Variant.CastIfValid<E9>(Which, 8, o);}
      set {o=value; Which=8;}
    }
    public E10 AsType10 {
      get {return Variant.CastIfValid<E10>(Which, 9, o);}
      set {o=value; Which=9;}
    }
    public E11 AsType11 {
      get {return Variant.CastIfValid<E11>(Which, 10, o);}
      set {o=value; Which=10;}
    }
    public E12 AsType12 {
      get {return Variant.CastIfValid<E12>(Which, 11, o);}
      set {o=value; Which=11;}
    }
    public E13 AsType13 {
      get {return Variant.CastIfValid<E13>(Which, 12, o);}
      set {o=value; Which=12;}
    }
    public E14 AsType14 {
      get {return Variant.CastIfValid<E14>(Which, 13, o);}
      // Tag 13 is the highest any member here assigns.
      set {o=value; Which=13;}
    }
    #endregion
  }
}
