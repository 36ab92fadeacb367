/*
 * Produces a speed multiplier that rises linearly from 0.5 to 1.0 over half a second of frame time
 * after Restart. OnUpdate must be called each frame to advance it.
 */
using UnityEngine;

public class AccelerateMoveSpeed
{
    const float LimitTime = 0.5f;

    private float NowTime;

    public void Restart()
    {
        NowTime = 0;
    }

    public void OnUpdate()
    {
        if (NowTime < LimitTime)
        {
            NowTime += Time.deltaTime;
            if (NowTime > LimitTime)
            {
                NowTime = LimitTime;
            }
        }
    }

    public float NowSpeedRate()
    {
        // Example: after 0.25 s, 0.25 / 0.5 * 0.5 + 0.5 = 0.75. NowTime is capped at LimitTime, so
        // the rate stops at 1.0.
        return NowTime / LimitTime * 0.5f + 0.5f;
    }
}
