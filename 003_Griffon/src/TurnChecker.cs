/*
 * Detects a sharp turn from the last 60 direction samples, kept with their level time in a ring
 * buffer. RecordAngle overwrites the slot at TopIndex and advances it. IsTurnd walks backward from
 * the newest sample and returns true if any sample within 0.1 s of it differs in direction by more
 * than 90 degrees.
 */
using UnityEngine;
using System.Collections.Generic;

public class TurnChecker
{
    public class TimeAngle
    {
        public float RecordTime;
        public Vector3 Angle;
    }

    const float TurnLimitTime = 0.1f;
    const float TurnAngle = 90.0f;
    const int MaxBuffer = 60;

    TimeAngle m_NowRecord;
    List<TimeAngle> m_List = new List<TimeAngle>(MaxBuffer);
    int TopIndex;
    float NowTime;

    public TurnChecker()
    {
        for (int i = 0; i < MaxBuffer; i++)
        {
            m_List.Add(new TimeAngle());
        }
    }

    public void RecordAngle(Vector3 Angle)
    {
        // Slots never written keep RecordTime 0, so they fall outside the window once the level
        // has run longer than 0.1 s.
        m_List[TopIndex].RecordTime = Time.timeSinceLevelLoad;
        m_List[TopIndex].Angle = Angle;
        m_NowRecord = m_List[TopIndex];

        TopIndex++;
        if (TopIndex == MaxBuffer)
        {
            TopIndex = 0;
        }
    }

    public bool IsTurnd()
    {
        if (m_NowRecord == null)
        {
            return false;
        }
        int i = TopIndex - 1;
        if (i < 0) { i = MaxBuffer - 1; }
        for (; i != TopIndex; i--)
        {
            if (i < 0) { i = MaxBuffer - 1; }
            TimeAngle record = m_List[i];
            if (m_NowRecord.RecordTime - record.RecordTime > TurnLimitTime)
            {
                break;
            }

            // Vector3.Angle returns 0 to 180 degrees. Going from (1,0,0) to (0,0,1) gives exactly
            // 90 and does not count, while (-1,0,0) gives 180 and does. The first slot visited is
            // the newest sample itself, which gives 0.
            float Angle = Vector3.Angle(m_NowRecord.Angle, record.Angle);
            if (Angle > TurnAngle)
            {
                return true;
            }
        }

        return false;
    }
}
