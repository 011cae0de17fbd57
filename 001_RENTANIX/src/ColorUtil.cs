using UnityEngine;

namespace RENTANIX
{

public static class ColorUtil
{
    /// <summary>
    /// Returns hex digits only, e.g. red gives "FF0000".
    /// </summary>
    public static string ToStringRGB(this Color color)
    {
        return ColorUtility.ToHtmlStringRGB(color);
    }

    public static string ToStringRGBA(this Color color)
    {
        return ColorUtility.ToHtmlStringRGBA(color);
    }

    /// <summary>
    /// FF00FFCC
    /// </summary>
    /// <param name="color"></param>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool FormString(this ref Color color, string str)
    {
        return ColorUtility.TryParseHtmlString(str, out color);
    }

    /// <summary>
    /// FF00FFCC
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Color ParseFormString(string str)
    {
        Color color;
        ColorUtility.TryParseHtmlString(str, out color);

        return color;
    }

    /// <summary>
    /// 颜色编码的值是16进制。
    /// </summary>
    /// <param name="r"></param>
    /// <param name="g"></param>
    /// <param name="b"></param>
    /// <param name="a"></param>
    /// <returns></returns>
    public static Color GetColor(uint r, uint g, uint b, uint a)
    {
        // Each channel is 0–255 scaled to 0–1, e.g. 128 gives about 0.502. Values above 255 are
        // not clamped.
        return new Color(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
    }

    /// <summary>
    /// 颜色编码的值是16进制。
    /// </summary>
    /// <param name="hexColor"></param>
    /// <returns></returns>
    public static Color GetColor(uint hexColor)
    {
        // Reads the top byte as a, then r, g, b, e.g. 0x80FF0000 gives a=128, r=255, g=0, b=0.
        uint a = (hexColor & 0xFF000000) >> 24;
        uint r = (hexColor & 0x00FF0000) >> 16;
        uint g = (hexColor & 0x0000FF00) >> 8;
        uint b = (hexColor & 0x000000FF);

        return GetColor(r, g, b, a);
    }
}

}
