using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A smooth line (Catmull-Rom) through the points added in order. GetPositionOnLine takes 0 at the
/// first point and 1 at the last, spread by the length between points, so a rate of the distance
/// moved over the whole length lands that far along; GetPresentInterval is the interval the last
/// position was taken in (0 between the first two points).
/// </summary>
public class CameraSpline
{
	private readonly List<Vector3> m_points = new List<Vector3>();
	private readonly List<float> m_lengths = new List<float>();
	private float m_totalLength;
	private int m_presentInterval;

	public void Reset()
	{
		m_points.Clear();
		m_lengths.Clear();
		m_totalLength = 0f;
		m_presentInterval = 0;
	}

	public void AddPoint(Vector3 point)
	{
		if (m_points.Count > 0)
		{
			float length = Vector3.Distance(m_points[m_points.Count - 1], point);
			m_lengths.Add(length);
			m_totalLength += length;
		}
		m_points.Add(point);
	}

	public Vector3 GetPositionOnLine(float rate)
	{
		if (m_points.Count == 0)
		{
			return Vector3.zero;
		}
		if (m_points.Count == 1 || m_totalLength <= 0f)
		{
			return m_points[0];
		}

		// The interval the rate falls in, and how far along it.
		float distance = Mathf.Clamp01(rate) * m_totalLength;
		int interval = 0;
		while (interval < m_lengths.Count - 1 && distance > m_lengths[interval])
		{
			distance -= m_lengths[interval];
			interval++;
		}
		m_presentInterval = interval;
		float t = (m_lengths[interval] > 0f) ? Mathf.Clamp01(distance / m_lengths[interval]) : 0f;

		// The ends repeat their own point as the missing neighbour.
		Vector3 p0 = m_points[Mathf.Max(interval - 1, 0)];
		Vector3 p1 = m_points[interval];
		Vector3 p2 = m_points[interval + 1];
		Vector3 p3 = m_points[Mathf.Min(interval + 2, m_points.Count - 1)];
		float t2 = t * t, t3 = t2 * t;
		return 0.5f * ((2f * p1) + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
	}

	public int GetPresentInterval()
	{
		return m_presentInterval;
	}
}
