/*
 * Same AI as MOB_200020003, summoning a different mob ID.
 */
using UnityEngine;

public class MOB_200020005 : MOB_200020003
{
    // コンストラクタ
    public MOB_200020005()
    {
        m_SummonID = 830100003;
    }
}
