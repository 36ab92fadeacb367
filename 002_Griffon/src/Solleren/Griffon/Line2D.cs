/*
 * Provides two 2D segment helpers: Bresenham walks unit grid steps from p0 toward p1 and reports
 * each point, and IntersectRect tests a segment against a Rect for
 * GeomUtility.RectIntersectPolygon.
 */
using System;
using UnityEngine;

namespace Solleren.Griffon
{
    public class Line2D
    {
        public static void Bresenham(Vector2 p0, Vector2 p1, Action<Vector2> onTrace)
        {
            if (onTrace == null)
            {
                return;
            }

            float dx = Mathf.Abs(p1.x - p0.x);
            float dy = Mathf.Abs(p1.y - p0.y);
            float sx = p0.x < p1.x ? 1 : -1;
            float sy = p0.y < p1.y ? 1 : -1;
            // Each step moves x, y or both by one unit, and p0 itself is reported first. For (0,0)
            // to (2,1), the points reported are (0,0), (1,0) and (2,1).
            float err = dx - dy;
            bool isLoop = true;

            while (isLoop)
            {
                onTrace(p0);

                if ((p0 - p1).sqrMagnitude < float.Epsilon)
                {
                    isLoop = false;
                    continue;
                }

                float e2 = 2.0f * err;
                if (e2 > -1 * dy) { err -= dy; p0.x = p0.x + sx; }
                if (e2 < dx) { err += dx; p0.y = p0.y + sy; }
            }
        }

        /// <summary>
        /// 矩形と線分の交差判定
        /// </summary>
        /// <param name="lineStartPos"></param>
        /// <param name="lineEndPos"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static bool IntersectRect(Vector2 lineStartPos, Vector2 lineEndPos, Rect rect)
        {
            float xm0 = rect.xMin;
            float ym0 = rect.yMin;
            float xm1 = rect.xMax;
            float ym1 = rect.yMax;

            float x0 = lineStartPos.x;
            float y0 = lineStartPos.y;
            float x1 = lineEndPos.x;
            float y1 = lineEndPos.y;

            // If both ends lie on or beyond the same side of the rectangle, the segment is
            // rejected at once.
            if ((x0 <= xm0 && x1 <= xm0) ||
                (y0 <= ym0 && y1 <= ym0) ||
                (x0 >= xm1 && x1 >= xm1) ||
                (y0 >= ym1 && y1 >= ym1))
            {
                return false;
            }
            float dir = (y1 - y0) / (x1 - x0);
            float cury;

            // The line is evaluated at the left and right edges and, through the inverse slope, at
            // the bottom and top edges. A hit must fall strictly inside an edge, so touching only
            // a corner does not count. For example, (0,2)-(4,2) against a 1-to-3 square gives y =
            // 2 at the left edge, which is a hit.
            cury = dir * (xm0 - x0) + y0;
            if (cury > ym0 && cury < ym1) return true;
            cury = dir * (xm1 - x0) + y0;
            if (cury > ym0 && cury < ym1) return true;

            float curx;
            curx = (ym0 - y0) / dir + x0;
            if (curx > xm0 && curx < xm1) return true;
            curx = (ym1 - y0) / dir + x0;
            if (curx > xm0 && curx < xm1) return true;


            return false;
        }
    }
}
