using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// A 2D affine transform: x' = a*x + c*y + tx, y' = b*x + d*y + ty.
    /// </summary>
    public struct CCAffineTransform
    {
        public float a, b, c, d;
        public float tx, ty;

        public CCAffineTransform(float a, float b, float c, float d, float tx, float ty)
        {
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            this.tx = tx;
            this.ty = ty;
        }

        public static readonly CCAffineTransform Identity = new CCAffineTransform(1, 0, 0, 1, 0, 0);
    }
}
