/*
 * Moves in one fixed, normalized direction each frame until the optional move time from AIMoveBase
 * runs out.
 */
using UnityEngine; 

/// <summary>
/// 指定方向に移動します
/// </summary>
public class AIDirectionalMove : AIMoveBase
{
    public AIDirectionalMove(Vector3 vec, float moveTime) 
        : base(vec, moveTime)
    {
        m_actionUpdate = UpdateMove;
    }

    public void SetMoveVector(Vector3 vec)
    {
        // The vector is stored as given, without normalizing, but RequestMove normalizes it before
        // use.
        m_moveVector = vec;
    }

    public bool UpdateMove()
    {
        if (!UpdateTimeLimit())
        {
            return false;
        }
        RequestMove(m_moveVector);
        return true;
    }
}
