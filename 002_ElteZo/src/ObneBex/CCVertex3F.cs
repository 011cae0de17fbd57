using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// One vertex position in 3D.
    /// </summary>
    public struct CCVertex3F
    {
        public float X;
        public float Y;
        public float Z;

        public CCVertex3F(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
