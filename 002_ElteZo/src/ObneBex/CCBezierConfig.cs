/*
 * Bezier setup holding two control points and an end position; no start point is stored.
 */
using UnityEngine;

namespace ObneBex
{
    public struct CCBezierConfig
    {
        public CCPoint ControlPoint1;
        public CCPoint ControlPoint2;
        public CCPoint EndPosition;
    }
}
