using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// A 2D point or offset in node space.
    /// </summary>
    public struct CCPoint
    {
        public float X;
        public float Y;

        public CCPoint(float x, float y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return string.Format("CCPoint : (x={0}, y={1})", X, Y);
        }
    }
}
