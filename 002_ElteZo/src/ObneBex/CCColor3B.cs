using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// An RGB colour with one byte per channel (0 to 255).
    /// </summary>
    public struct CCColor3B
    {
        public byte R;
        public byte G;
        public byte B;

        public CCColor3B(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public static readonly CCColor3B White = new CCColor3B(255, 255, 255);
    }
}
