/*
 * Keeps an int of bit flags and raises OnStart when it goes from all clear to any set, and OnEnd
 * when it goes back to all clear. Changes while some flag stays set raise nothing. On and Off are
 * Set with the mask equal to the flags.
 */
using System;

public class FlagControl
{
    int m_flags;

    public event Action<int> OnStart;
    public event Action<int> OnEnd;

    public FlagControl()
    {
    }

    // フラグのセット
    public void Set(int mask, int flags)
    {
        var old = m_flags;

        // フラグ初期化(指定ビットをクリア)して新しいフラグセット
        m_flags = (m_flags & ~mask) | flags;

        // Example: from 4, Set(6, 2) gives (4 & ~6) | 2 = 2, so no event.
        if (old == 0)
        {
            // フラグがオフ＞オンに変わったか
            if (m_flags != 0 && OnStart != null)
            {
                OnStart(m_flags);
            }
        }
        else
        {
            // フラグがオン＞オフに変わったか
            if (m_flags == 0 && OnEnd != null)
            {
                // The value passed is always 0 at this point.
                OnEnd(m_flags);
            }
        }
    }

    public bool IsActive()
    {
        return (m_flags != 0);
    }

    public bool IsActive(int mask)
    {
        // Returns true when any of the masked bits are set.
        return (m_flags & mask) != 0 ? true : false;
    }

    public void On(int flags)
    {
        Set(flags, flags);
    }

    public void Off(int flags)
    {
        Set(flags, 0);
    }
}
