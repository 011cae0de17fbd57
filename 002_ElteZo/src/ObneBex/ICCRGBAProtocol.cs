/*
 * Color and opacity settings with read-only displayed values, an opacity-modifies-RGB flag, and
 * switches for cascading color and opacity.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCRGBAProtocol
    {
        CCColor3B Color { set;get; }
        CCColor3B DisplayedColor { get; }

        byte Opacity { set; get; }
        byte DisplayedOpacity { get; }

        bool IsOpacityModifyRGB { set; get; }

        bool CascadeColorEnabled { set; get; }
        bool CascadeOpacityEnabled { set; get; }
    }
}
