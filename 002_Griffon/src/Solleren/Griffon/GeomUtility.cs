/*
 * Turns a mesh into 2D edge data on the XZ plane and tests that data against rectangles.
 * GetProjectedMeshLinesXZ transforms each triangle, drops the Y axis and collects each distinct
 * edge once through AddUniqueLine. It returns a flat list in which every two consecutive points
 * form one segment, and RectIntersectPolygon reads that same paired layout, asking
 * Line2D.IntersectRect about each segment.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Solleren.Griffon
{
    public static class GeomUtility
    {
        /// <summary>
        /// XZ平面に射影した線分のリストを返す
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="matTransform"></param>
        /// <returns></returns>
        public static List<Vector2> GetProjectedMeshLinesXZ(Mesh mesh, Matrix4x4 matTransform)
        {
            var vertices = mesh.vertices;
            var lineDic = new Dictionary<int, List<Vector2>>(16);
            var triangles = mesh.triangles;

            // An edge shared by two triangles, even with opposite winding, is stored only once
            // through AddUniqueLine.
            for (int i = 0; i < triangles.Length; i += 3)
            {
                var v0 = Vector3XZToVector2(matTransform.MultiplyPoint3x4(vertices[triangles[i]]));
                var v1 = Vector3XZToVector2(matTransform.MultiplyPoint3x4(vertices[triangles[i + 1]]));
                var v2 = Vector3XZToVector2(matTransform.MultiplyPoint3x4(vertices[triangles[i + 2]]));
                AddUniqueLine(v0, v1, lineDic);
                AddUniqueLine(v1, v2, lineDic);
                AddUniqueLine(v2, v0, lineDic);
            }

            // Dictionary buckets are appended whole, so each point pair stays together, though
            // segment order need not follow the mesh.
            var retList = new List<Vector2>(vertices.Length);
            foreach (var val in lineDic.Values)
            {
                retList.AddRange(val);
            }

            return retList;
        }

        public static void AddUniqueLine(Vector2 v0, Vector2 v1, Dictionary<int, List<Vector2>> lineDic)
        {
            // The bucket key is the truncated sum of all four coordinates, which is the same for
            // v0-v1 and for v1-v0. For example, (1.2, 3.5)-(2.0, 0.4) sums to 7.1 and lands in
            // bucket 7. Only segments in the same bucket are compared.
            var hash = (int)(v0.x + v0.y + v1.x + v1.y);
            List<Vector2> lines = null;
            if (!lineDic.TryGetValue(hash, out lines))
            {
                lines = new List<Vector2>(16);
                lines.Add(v0);
                lines.Add(v1);
                lineDic.Add(hash, lines);
                return;
            }

            var isUnique = false;
            var idx = 0;
            var count = lines.Count;
            if (count % 2 != 0) { Debug.LogError("Error, lines should be pairs"); return; }

            while (isUnique == false && idx < count)
            {
                var p0 = lines[idx];
                var p1 = lines[idx + 1];
                // Two segments match when both ends coincide in either order; the float.Epsilon
                // bound on squared distance makes this a near-exact test.
                if (((p0 - v0).sqrMagnitude < float.Epsilon && (p1 - v1).sqrMagnitude < float.Epsilon) ||
                    ((p1 - v0).sqrMagnitude < float.Epsilon && (p0 - v1).sqrMagnitude < float.Epsilon))
                {
                    isUnique = true;
                }

                idx += 2;
            }

            if (isUnique == false)
            {
                lines.Add(v0);
                lines.Add(v1);
            }
        }

        public static Vector2 Vector3XZToVector2(Vector3 inVec)
        {
            Vector2 retVec;
            retVec.x = inVec.x;
            retVec.y = inVec.z;
            return retVec;
        }

        /// <summary>
        /// 矩形と多角形の交差判定
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="polygon"></param>
        /// <returns></returns>
        public static bool RectIntersectPolygon(Rect rect, List<Vector2> polygon)
        {
            // An odd count cannot form pairs, so an error is logged and false returned. Otherwise
            // true comes back at the first segment that crosses rect.
            if (polygon.Count % 2 != 0)
            {
                Debug.LogError("Invalid polygon. Should have even elements");
                return false;
            }

            var lineCount = (int)(polygon.Count * 0.5f);

            for (var i = 0; i < lineCount; i++)
            {
                var v0 = polygon[i * 2];
                var v1 = polygon[i * 2 + 1];

                if (Line2D.IntersectRect(v0, v1, rect))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
