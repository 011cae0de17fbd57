/*
 * Four 3D vertices that form a quad, one for each corner.
 */
using UnityEngine;

namespace ObneBex
{
    public struct CCQuad3
    {
        public CCVertex3F BottomLeft;
        public CCVertex3F BottomRight;
        public CCVertex3F TopLeft;
        public CCVertex3F TopRight;
    }
}
