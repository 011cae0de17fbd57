/*
 * Fits a source size into a border box according to a ScaleSizeType mode, then clamps the result
 * between optional min and max sizes. The short overload passes zero vectors for min and max,
 * which disables both limits.
 */
using UnityEngine;

namespace RENTANIX
{

public class ScaleSizeUtil
{
    /// <summary>
    /// 规定width和height不得超过Min和Max值
    /// </summary>
    /// <param name="source"></param>
    /// <param name="border"></param>
    /// <param name="type"></param>
    public static Vector2 Size(Vector2 source, Vector2 border, ScaleSizeType type)
    {
        return Size(source, border, Vector2.zero, Vector2.zero, type);
    }

    public static Vector2 Size(Vector2 source, Vector2 border, Vector2 min, Vector2 max, ScaleSizeType type)
    {
        Vector2 dest = source;
        if (type == ScaleSizeType.None)
        {
            return dest;
        }

        float sourceAspect = source.x / source.y;

        if (type == ScaleSizeType.PerfectSize)
        {
            // PerfectSize takes the border as it is and clamps each axis on its own, so the source
            // aspect is not kept.
            dest = border;

            //不得小于最小值
            if (min != Vector2.zero)
            {
                if (dest.x < min.x)
                {
                    dest.x = min.x;
                }

                if (dest.y < min.y)
                {
                    dest.y = min.y;
                }
            }

            //不得大于最大值
            if (max != Vector2.zero)
            {
                if (dest.x > max.x)
                {
                    dest.x = max.x;
                }

                if (dest.y > max.y)
                {
                    dest.y = max.y;
                }
            }
        }
        else
        {
            float borderAspect = border.x / border.y;

            bool real;
            // real selects width as the axis to match. ShowAll matches width when the source is
            // relatively wider, so the whole source fits: a 200x100 source in a 100x100 border
            // gives 100x50. FillAll does the opposite and gives 200x100, covering the border.
            // Width forces width, while Height and any other mode force height.
            if (type == ScaleSizeType.ShowAll)
            {
                real = sourceAspect > borderAspect;
            }
            else if (type == ScaleSizeType.FillAll)
            {
                real = sourceAspect < borderAspect;
            }
            else if (type == ScaleSizeType.Width)
            {
                real = true;
            }
            else if (type == ScaleSizeType.Height)
            {
                real = false;
            }
            else
            {
                real = false;
            }

            //以Width为基准。
            if (real)
            {
                //Width 一致
                dest.x = border.x;
                dest.y = dest.x / sourceAspect;
            }
            else
            {
                //Height一致
                dest.y = border.y;
                dest.x = dest.y * sourceAspect;
            }

            //不得小于最小值
            if (min != Vector2.zero)
            {
                // Each clamp keeps the source aspect by recomputing the other axis. The y check
                // runs after the x check and may undo it, and the max block runs after min, so max
                // wins when the two conflict.
                if (dest.x < min.x)
                {
                    dest.x = min.x;
                    dest.y = dest.x / sourceAspect;
                }

                if (dest.y < min.y)
                {
                    dest.y = min.y;
                    dest.x = dest.y * sourceAspect;
                }
            }

            //不得大于最大值
            if (max != Vector2.zero)
            {
                if (dest.x > max.x)
                {
                    dest.x = max.x;
                    dest.y = dest.x / sourceAspect;
                }

                if (dest.y > max.y)
                {
                    dest.y = max.y;
                    dest.x = dest.y * sourceAspect;
                }
            }
        }

        return dest;
    }
}

}
