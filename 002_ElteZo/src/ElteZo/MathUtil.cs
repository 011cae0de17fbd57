/*
 * Stateless float math for angles, easing curves and 2D/3D line geometry. The easing functions map
 * a progress value t, normally from 0 to 1, onto a curve. The geometry methods take Unity
 * Vector2/Vector3 values and return null where lines are parallel.
 */
using System;
using UnityEngine;

namespace ElteZo
{
    public static class MathUtil
    {
        public const float DegToRad = 0.017453292f;

        public const float RadToDeg = 57.29578f;

        public const float HalfPi = 1.57079637050629f;

        /// <summary>
        /// Returns degrees from -180 to 180, measured from the +x axis: Angle(0, 1) is 90 and
        /// Angle(-1, 0) is 180.
        /// </summary>
        public static float Angle(float x, float y)
        {
            return (float)(Math.Atan2(y, x) * RadToDeg);
        }

        /// <summary>
        /// Skips the square root, so it suits distance comparisons: points (0,0) and (3,4) give 25,
        /// where Distance gives 5.
        /// </summary>
        public static float SquaredDistance(float aX, float aY, float bX, float bY)
        {
            float num = aX - bX;
            float num2 = aY - bY;
            return num * num + num2 * num2;
        }

        public static float Distance(float aX, float aY, float bX, float bY)
        {
            float num = aX - bX;
            float num2 = aY - bY;
            return (float)Math.Sqrt((double)(num * num + num2 * num2));
        }

        public static float EaseLinear(float t)
        {
            return t;
        }

        public static float EaseInSine(float t)
        {
            return (float)(-1.0 * Math.Cos(t * 3.14 * 0.5)) + 1f;
        }

        public static float EaseOutSine(float t)
        {
            return (float)Math.Sin((double)(t * 1.57079637050629f));
        }

        public static float EaseInCubic(float t)
        {
            return t * t * t;
        }

        public static float EaseOutCubic(float t)
        {
            t -= 1f;
            return t * t * t + 1f;
        }

        /// <summary>
        /// Doubles t so each half runs a full cubic. t=0.25 becomes 0.5 and gives 0.0625; t=0.75 is
        /// mirrored to 1-(1.5-1)=0.5 and gives 1-0.0625=0.9375.
        /// </summary>
        public static float EaseInOutCubic(float t)
        {
            t *= 2f;
            if (t < 1f)
            {
                return 0.5f * t * t * t;
            }
            t = 1f - (t - 1f);
            return -0.5f * t * t * t + 1f;
        }

        /// <summary>
        /// At t=0 this gives 2^-10, about 0.00098, rather than exactly 0; it reaches 1 at t=1.
        /// </summary>
        public static float EaseInExpo(float t)
        {
            return (float)Math.Pow(2.0, (double)(10f * (t - 1f)));
        }

        /// <summary>
        /// Mirror of EaseInExpo: 0 at t=0 and 1-2^-10 at t=1.
        /// </summary>
        public static float EaseOutExpo(float t)
        {
            return (float)(-(float)Math.Pow(2.0, (double)(-10f * t))) + 1f;
        }

        /// <summary>
        /// friction is the oscillation period in units of t. The phase shift num is
        /// friction/2π·asin(1), which equals friction/4, or 0.075 for the default 0.3. Inputs at or
        /// beyond either end are clamped, so the curve lands exactly on 0 and 1.
        /// </summary>
        public static float EaseOutElastic(float t, float friction = 0.3f)
        {
            if (t <= 0f)
            {
                return 0f;
            }
            if (t >= 1f)
            {
                return 1f;
            }
            float num = (float)(friction / 6.283185307179586 * Math.Asin(1.0));
            return (float)(Math.Pow(2.0, (double)(-10f * t)) * Math.Sin((t - num) * 6.283185307179586 / friction) + 1.0);
        }

        /// <summary>
        /// Overshoots past 1 before it settles. 2.70158 is 1.70158+1, which makes t=0 give
        /// (−1)²·(−1)+1 = 0 and t=1 give 1.
        /// </summary>
        public static float EaseOutBack(float t)
        {
            t -= 1f;
            return t * t * (2.70158f * t + 1.70158f) + 1f;
        }

        // linePoint - Any point that lies along the line
        // lineVec - The direction vector of the line
        // planeNormal - normal vector of the Plane
        // planePoint - Any point that lies on the Plane
        // returns - null is returned if the line and the plane are parallel
        public static Vector3? LinePlaneIntersection(Vector3 linePoint, Vector3 lineVec, Vector3 planeNormal, Vector3 planePoint)
        {
            // Solves t = ((planePoint − linePoint)·n) / (lineVec·n) and returns linePoint +
            // t·lineVec. Example: point (0,5,0) with direction (0,−1,0) against the plane through
            // the origin with normal (0,1,0) gives t=5 and (0,0,0). Single.Epsilon is the smallest
            // positive float, so only a dot product of zero or almost exactly zero counts as
            // parallel.
            float dotNumerator = Vector3.Dot(lineVec, planeNormal);

            //line and plane are not parallel
            if (!(Math.Abs(dotNumerator) < Single.Epsilon))
            {
                float dotDenominator = Vector3.Dot((planePoint - linePoint), planeNormal) / dotNumerator;
                Vector3 temp = lineVec * dotDenominator;

                return linePoint + temp;
            }

            return null;

        }

        /// <summary>
        /// Returns the 2D cross product (B−A)×(P−A). It is positive when the point lies left of A→B
        /// and negative on the right, and its size is the distance times |AB|: A(0,0), B(2,0),
        /// P(0,3) gives 6, which is 3×2.
        /// </summary>
        public static float PointToLineSignedDistance(Vector2 point, Vector2 lineA, Vector2 lineB)
        {
            float ans = (lineB.x - lineA.x) * (point.y - lineA.y) - (lineB.y - lineA.y) * (point.x - lineA.x);
            return ans;
        }

        /// <summary>
        /// Projects onto the infinite line. ans is the position along AB in units of AB's length,
        /// so A(0,0), B(2,0), P(1,5) gives ans 0.5 and the point (1,0). lineA and lineB must
        /// differ, or the division yields NaN.
        /// </summary>
        public static Vector2 ClosestPointFromLine(Vector2 point, Vector2 lineA, Vector2 lineB)
        {
            Vector2 ap = point - lineA;
            Vector2 ab = lineB - lineA;
            float ans = Vector2.Dot(ap, ab) / Vector2.Dot(ab, ab);
            return lineA + ans * ab;
        }

        /// <summary>
        /// Same projection, with ans clamped to [0,1] so the result stays between the end points.
        /// </summary>
        public static Vector2 ClosestPointFromLineSegment(Vector2 point, Vector2 segmentA, Vector2 segmentB)
        {
            Vector2 ap = point - segmentA;
            Vector2 ab = segmentB - segmentA;
            float ans = Vector2.Dot(ap, ab) / Vector2.Dot(ab, ab);
            if (ans < 0f)
            {
                ans = 0f;
            }
            if (ans > 1f)
            {
                ans = 1f;
            }
            return segmentA + ans * ab;
        }

        /// <summary>
        /// Clamps only below 0, so results lie on the ray that starts at segmentA and runs through
        /// segmentB and beyond it.
        /// </summary>
        public static Vector2 ClosestPointFromRay(Vector2 point, Vector2 segmentA, Vector2 segmentB)
        {
            Vector2 ap = point - segmentA;
            Vector2 ab = segmentB - segmentA;
            float ans = Vector2.Dot(ap, ab) / Vector2.Dot(ab, ab);
            if (ans < 0f)
            {
                ans = 0f;
            }

            return segmentA + ans * ab;
        }

        public static Vector2? LineLineIntersection(Vector2 line1A, Vector2 line1B, Vector2 line2A, Vector2 line2B)
        {
            // Writes each line as A·x + B·y = C and solves with Cramer's rule. Lines (0,0)–(1,1)
            // and (0,1)–(1,0) give det −2 and meet at (0.5, 0.5). Only a det of exactly zero
            // counts as parallel.
            float A1 = line1B.y - line1A.y;
            float B1 = line1A.x - line1B.x;
            float C1 = A1 * line1A.x + B1 * line1A.y;

            float A2 = line2B.y - line2A.y;
            float B2 = line2A.x - line2B.x;
            float C2 = A2 * line2A.x + B2 * line2A.y;

            float det = A1 * B2 - A2 * B1;
            if (det == 0f)
            {
                //直线平行
                return null;
            }
            else
            {
                float x = (B2 * C1 - B1 * C2) / det;
                float y = (A1 * C2 - A2 * C1) / det;

                return new Vector2(x, y);
            }
        }

        /// <summary>
        /// angle is in radians and positive angles turn counter-clockwise in y-up axes, so rotating
        /// (1,0) about the origin by π/2 gives (0,1).
        /// </summary>
        public static Vector2 RotatePoint(Vector2 point, Vector2 pivot, float angle)
        {
            float cosTheta = Mathf.Cos(angle);
            float sinTheta = Mathf.Sin(angle);

            point.x -= pivot.x;
            point.y -= pivot.y;

            float tmpx = (point.x * cosTheta - point.y * sinTheta);
            float tmpy = (point.x * sinTheta + point.y * cosTheta);

            point.x = tmpx + pivot.x;
            point.y = tmpy + pivot.y;

            return point;
        }
    }
}
