/*
 * StatusParameter splits a value into a base part and an added part, exposed as Total and by
 * implicit conversion to float. ItemBattleParameter pairs an ArmorParam with visibility and
 * support flags and a rate that defaults to 1.
 */
using UnityEngine;

//=======================================================================
//=============================      StatusParameter Class      ==================================
//=======================================================================
public class StatusParameter
{
    public float baseParam = 0.0f;
    public float addParam = 0.0f;

    public float Total { get {return baseParam + addParam; } }

    
    /// <summary>
    /// Lets a StatusParameter be used as a float: base 10 with add 2.5 gives 12.5. A null instance
    /// throws on conversion.
    /// </summary>
    public static implicit operator float(StatusParameter sp)
    {
        return sp.Total;
    }
}


//=======================================================================
//=============================      ItemBattleParameter Class      ==================================
//=======================================================================
public class ItemBattleParameter
{
    public GriffonData.ArmorParam param;

    public  bool isVisible = false;

    public  bool isSupport = false;
    public  float supportEffectiveRate = 1.0f;
}
