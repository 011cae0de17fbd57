/*
 * Blend factors for combining source and destination colors, covering alpha, a constant blend
 * factor and source alpha saturation, most with inverse variants.
 */
using UnityEngine;

namespace ObneBex
{
    public enum Blend
    {
        One,
        Zero,
        SourceColor,
        InverseSourceColor,
        SourceAlpha,
        InverseSourceAlpha,
        DestinationColor,
        InverseDestinationColor,
        DestinationAlpha,
        InverseDestinationAlpha,
        BlendFactor,
        InverseBlendFactor,
        SourceAlphaSaturation
    }
}
