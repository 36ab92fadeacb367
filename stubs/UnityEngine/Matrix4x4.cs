// Stand-in for UnityEngine.Matrix4x4 (Unity engine): a 4x4 matrix (column vectors, as in Unity)
// computed for real: translation-rotation-scale and point transforms. Not Unity's code.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Matrix4x4
	{
		public float m00, m10, m20, m30;
		public float m01, m11, m21, m31;
		public float m02, m12, m22, m32;
		public float m03, m13, m23, m33;

		/// <summary>Translation, then rotation, then scale applied to a point: T * R * S.</summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 x = q * new Vector3(s.x, 0f, 0f), y = q * new Vector3(0f, s.y, 0f), z = q * new Vector3(0f, 0f, s.z);
			return new Matrix4x4
			{
				m00 = x.x, m10 = x.y, m20 = x.z,
				m01 = y.x, m11 = y.y, m21 = y.z,
				m02 = z.x, m12 = z.y, m22 = z.z,
				m03 = pos.x, m13 = pos.y, m23 = pos.z, m33 = 1f
			};
		}

		public Vector3 MultiplyPoint3x4(Vector3 v)
		{
			return new Vector3(m00 * v.x + m01 * v.y + m02 * v.z + m03, m10 * v.x + m11 * v.y + m12 * v.z + m13, m20 * v.x + m21 * v.y + m22 * v.z + m23);
		}
	}
}
