/*
 * Holds a fixed number of time and move-mode pairs, set and read by index; an index at or past the
 * count given to the constructor throws IndexOutOfRangeException.
 */
using UnityEngine;

/// <summary>
/// 移動モードと時間の組を保持するクラス
/// </summary>
public class MoveModeTimeSet
{
    public struct MoveModeTime
    {
        public float time;
        public MOVEMODE moveMode;
    }

    private MoveModeTime[] m_data;
    private uint m_numData;

    public MoveModeTimeSet(uint numData)
    {
        m_data = new MoveModeTime[numData];
        m_numData = numData;
    }

    public void SetData(uint index, float time, MOVEMODE moveMode)
    {
        m_data[index].time = time;
        m_data[index].moveMode = moveMode;
    }

    public MoveModeTime GetData(uint index)
    {
        // Returns a copy of the struct, so changes to it leave the stored entry unchanged.
        return m_data[index];
    }
}
