using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// The source and destination blend factors used when drawing.
    /// </summary>
    public struct CCBlendFunc
    {
        public Blend Source;
        public Blend Destination;

        public CCBlendFunc(Blend source, Blend destination)
        {
            Source = source;
            Destination = destination;
        }
    }
}
