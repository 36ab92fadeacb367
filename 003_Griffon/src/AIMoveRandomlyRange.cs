/*
 * Picks one random point on a circle of the given radius around basePosition and moves there
 * through AIMove's update, stopping on overshoot or when moveTime ends.
 */
using UnityEngine;

/// <summary>
/// 現在のポジションを中心に、指定時間内、指定範囲内を移動します
/// </summary>
public class AIMoveRandomlyRange : AIMove
{
    public AIMoveRandomlyRange( float randamuRange, float moveTime, Vector3 basePosition )  
    {
        // This value goes straight into Cos and Sin, which take radians, so it acts as a random
        // angle that wraps the circle many times.
        float targetValue = UnityEngine.Random.Range( 0f, 360f );
        float targetRate = randamuRange;
        m_moveTime = moveTime;

        m_targetPosition.x = basePosition.x + targetRate * Mathf.Cos( targetValue );
        m_targetPosition.z = basePosition.z + targetRate * Mathf.Sin( targetValue );
		m_targetPosition.y = basePosition.y;
        // This is left unnormalized; AIMove.UpdateMove only uses the sign of its dot product.
        m_moveVector = m_targetPosition - basePosition;

        m_actionUpdate = UpdateMove; 
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.MOVERANDOMLYRANGE;
    }
}
