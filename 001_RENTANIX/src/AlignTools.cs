/*
 * Lines up, stacks, spaces and resizes groups of UI RectTransforms by rewriting their
 * localPosition and sizeDelta. Each list method first sorts the caller's list in place by sibling
 * index through SortFun, so hierarchy order, not current on-screen position, decides which element
 * comes first when stacking or spacing. Edges are measured in parent space as localPosition plus
 * the rect's min or max, which cancels each element's pivot offset. In the methods that take
 * isParent, the target comes from the parents' rects rather than from the selection, and without
 * it a single element is left untouched. PerfectSize works on its own and fits one element around
 * its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
#region 对齐工具
    /// <summary>
    /// 对齐工具
    /// </summary>
    public static class AlignTools
    {
        /// <summary>
        /// 排序方法
        /// </summary>
        public static int SortFun(RectTransform tf1, RectTransform tf2)
        {
            // Orders ascending by position among siblings, so after List.Sort the element higher
            // in the hierarchy comes first. Indices of elements under different parents are
            // compared directly as numbers.
            int i1 = tf1.GetSiblingIndex();
            int i2 = tf2.GetSiblingIndex();
            if (i1 > i2)
            {
                return 1;
            }
            else if (i1 < i2)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        public static void AlignLeft(List<RectTransform> tfList, bool isParent = false)
        {
            // The sort also reorders the list the caller passed in, not a copy.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            // need stays false for a single element without isParent, because aligning one element
            // to its own edge would not move it.
            bool need = false;
            float dst = 0;
            if (isParent)
            {
                need = true;
                // A parent's rect.xMin is in the parent's own local space, which is the same space
                // the child's localPosition uses. So the two can be compared directly. Example: a
                // parent 400 wide with a centered pivot gives -200.
                dst = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMin).ToArray());
            }
            else if (tfList.Count > 1)
            {
                need = true;
                // The left edge of each element in parent space is its pivot position plus
                // rect.xMin, which is zero or negative depending on the pivot.
                dst = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
            }
            if (need)
            {
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    // Subtracting rect.xMin puts the left edge exactly on dst. Example: dst -200
                    // and a 100-wide centered element with rect.xMin -50 give x = -150. The
                    // two-argument Vector3 sets z to zero.
                    tf.localPosition = new Vector3(dst - tf.rect.xMin, tf.localPosition.y);
                }
            }
        }

        /// <summary>
        /// 居中对齐
        /// </summary>
        public static void AlignMiddle(List<RectTransform> tfList, bool isParent = false)
        {
            // Only x changes here. The target is the midpoint of the span, and each element's rect
            // center is moved onto it.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float min = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMin).ToArray());
                float max = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMax).ToArray());
                // Example: a span from -200 to 200 gives dst 0.
                float dst = min + (max - min) / 2;
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    // rect.center.x is the center relative to the pivot. Example: a left-pivoted
                    // element 100 wide has center 50, so x = 0 - 50 = -50 and its middle lands on
                    // 0.
                    tf.localPosition = new Vector3(dst - tf.rect.center.x, tf.localPosition.y);
                }
            }
            else
            {
                // The span runs from the leftmost left edge to the rightmost right edge of the
                // whole selection.
                if (tfList.Count > 1)
                {
                    float min = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
                    float max = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
                    float dst = min + (max - min) / 2;
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(dst - tf.rect.center.x, tf.localPosition.y);
                    }
                }
            }
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        public static void AlignRight(List<RectTransform> tfList, bool isParent = false)
        {
            // Mirrors AlignLeft, using right edges and the largest xMax as the target.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                // With isParent, the widest reach to the right among the parents is the target.
                float dst = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMax).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    // Places the right edge (localPosition.x + rect.xMax) on dst.
                    tf.localPosition = new Vector3(dst - tf.rect.xMax, tf.localPosition.y);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float dst = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(dst - tf.rect.xMax, tf.localPosition.y);
                    }
                }
            }
        }

        /// <summary>
        /// 顶部对齐
        /// </summary>
        public static void AlignTop(List<RectTransform> tfList, bool isParent = false)
        {
            // Works on y. In UI space y grows upward, so the top edge is localPosition.y +
            // rect.yMax and the largest value is the highest.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                // Only the y coordinate is rewritten. x is copied back unchanged.
                float dst = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMax).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMax);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float dst = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMax);
                    }
                }
            }
        }

        /// <summary>
        /// 垂直居中
        /// </summary>
        public static void AlignCenter(List<RectTransform> tfList, bool isParent = false)
        {
            // Vertical counterpart of AlignMiddle. Each rect's vertical center moves to the
            // midpoint between the lowest bottom and the highest top.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float min = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMin).ToArray());
                float max = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMax).ToArray());
                // Example: parents spanning y -100 to 300 give dst 100.
                float dst = min + (max - min) / 2;
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.center.y);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float min = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
                    float max = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());
                    float dst = min + (max - min) / 2;
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.center.y);
                    }
                }
            }
        }

        /// <summary>
        /// 底部对齐
        /// </summary>
        public static void AlignBottom(List<RectTransform> tfList, bool isParent = false)
        {
            // Uses the smallest yMin, the lowest edge, as the target for every element.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                // With isParent, the lowest parent bottom is the target.
                float dst = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMin).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMin);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float dst = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMin);
                    }
                }
            }
        }

        /// <summary>
        /// 向左看齐
        /// </summary>
        public static void AlignAvgLeft(List<RectTransform> tfList, bool isParent = false)
        {
            // Packs the elements edge to edge in a row with no gaps. The row starts at the target
            // left edge, and the elements follow in sibling order.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                // dst serves as a running cursor: it starts at the target left edge and moves
                // right after each element.
                float dst = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMin).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(dst - tf.rect.xMin, tf.localPosition.y);
                    // Example: start -30, widths 100 and 50: the first spans -30..70 and the
                    // second 70..120.
                    dst += tf.rect.width;
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    // Without isParent the row starts at the leftmost left edge of the selection,
                    // so the first sibling may jump over the others.
                    float xmin = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(xmin - tf.rect.xMin, tf.localPosition.y);
                        xmin += tf.rect.width;
                    }
                }
            }
        }

        /// <summary>
        /// 居中看齐
        /// </summary>
        public static void AlignAvgMiddle(List<RectTransform> tfList, bool isParent = false)
        {
            // Packs the elements edge to edge and then centers the whole row on the midpoint of
            // the span. This is done in two passes because the row's total width is known only
            // after the first.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float min = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMin).ToArray());
                float max = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMax).ToArray());
                // The first pass starts the row with its left edge on the midpoint and sums the
                // widths into stw.
                float dst = min + (max - min) / 2;
                float stw = 0;
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    // Uses the same left-edge placement as AlignAvgLeft, only starting at the
                    // midpoint.
                    tf.localPosition = new Vector3(dst - tf.rect.xMin, tf.localPosition.y);
                    dst += tf.rect.width;
                    stw += tf.rect.width;
                }
                // The second pass shifts everything left by half the row width. Example: midpoint
                // 0, widths 100 and 60: left edges at 0 and 100, stw 160, after the shift -80 and
                // 20, so the row spans -80..80.
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x - stw / 2, tf.localPosition.y);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float min = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
                    float max = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
                    float dst = min + (max - min) / 2;
                    float stw = 0;
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(dst - tf.rect.xMin, tf.localPosition.y);
                        dst += tf.rect.width;
                        stw += tf.rect.width;
                    }
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x - stw / 2, tf.localPosition.y);
                    }
                }
            }
        }

        /// <summary>
        /// 向右看齐
        /// </summary>
        public static void AlignAvgRight(List<RectTransform> tfList, bool isParent = false)
        {
            // Packs the row against the right target, filling from the last sibling backwards. The
            // last sibling ends up rightmost and the left-to-right order still follows the
            // hierarchy.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float dst = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.xMax).ToArray());
                // The cursor is the next right edge and moves left by each width. Example: start
                // 200, widths 50 and 100: the last spans 150..200 and the first 50..150.
                for (int i = tfList.Count - 1; i >= 0; i--)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(dst - tf.rect.xMax, tf.localPosition.y);
                    dst -= tf.rect.width;
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float xmax = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
                    for (int i = tfList.Count - 1; i >= 0; i--)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(xmax - tf.rect.xMax, tf.localPosition.y);
                        xmax -= tf.rect.width;
                    }
                }
            }
        }

        /// <summary>
        /// 向上看齐
        /// </summary>
        public static void AlignAvgTop(List<RectTransform> tfList, bool isParent = false)
        {
            // Stacks the elements downward from the top target with no gaps, the first sibling at
            // the top.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float dst = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMax).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMax);
                    // The cursor is the next top edge and moves down by each element's height.
                    dst -= tf.rect.height;
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float ymax = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, ymax - tf.rect.yMax);
                        ymax -= tf.rect.height;
                    }
                }
            }
        }

        /// <summary>
        /// 坐标居中看齐
        /// </summary>
        public static void AlignAvgCenter(List<RectTransform> tfList, bool isParent = false)
        {
            // Vertical counterpart of AlignAvgMiddle: it stacks downward from the midpoint, then
            // raises the stack by half its height so it is centered.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float min = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMin).ToArray());
                float max = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMax).ToArray());
                float dst = min + (max - min) / 2;
                // stw sums the heights here. It holds the total stack height, not a width.
                float stw = 0;
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMax);
                    dst -= tf.rect.height;
                    stw += tf.rect.height;
                }
                // Example: midpoint 0, heights 40 and 20: top edges at 0 and -40, total 60, after
                // adding 30 the tops are 30 and -10, so the stack spans 30 down to -30.
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, tf.localPosition.y + stw / 2);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float min = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
                    float max = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());
                    float dst = min + (max - min) / 2;
                    float stw = 0;
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMax);
                        dst -= tf.rect.height;
                        stw += tf.rect.height;
                    }
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, tf.localPosition.y + stw / 2);
                    }
                }
            }
        }

        /// <summary>
        /// 向下看齐
        /// </summary>
        public static void AlignAvgBottom(List<RectTransform> tfList, bool isParent = false)
        {
            // Stacks upward from the bottom target, filling from the last sibling. The last
            // sibling sits lowest and the first sibling ends highest.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float dst = Mathf.Min(tfList.Select(obj => ((RectTransform)obj.parent).rect.yMin).ToArray());
                // The cursor is the next bottom edge and moves up by each height. Example: start
                // -100, heights 20 and 30: the last spans -100..-80 and the first -80..-50.
                for (int i = tfList.Count - 1; i >= 0; i--)
                {
                    RectTransform tf = tfList[i];
                    tf.localPosition = new Vector3(tf.localPosition.x, dst - tf.rect.yMin);
                    dst += tf.rect.height;
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float ymin = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
                    for (int i = tfList.Count - 1; i >= 0; i--)
                    {
                        RectTransform tf = tfList[i];
                        tf.localPosition = new Vector3(tf.localPosition.x, ymin - tf.rect.yMin);
                        ymin += tf.rect.height;
                    }
                }
            }
        }

        /// <summary>
        /// 等宽
        /// </summary>
        public static void SizeW(List<RectTransform> tfList, bool isParent = false)
        {
            // Gives every element the same width, taken as the largest width among the parents
            // (isParent) or among the selection. Height is kept.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float wh = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.width).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    // sizeDelta equals the rect size only when an element's anchors meet at a
                    // point. With stretched anchors it is added to the anchor span, so the
                    // resulting width differs from wh.
                    tf.sizeDelta = new Vector2(wh, tf.rect.height);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    // Example: widths 80, 120 and 100 all become 120.
                    float wh = Mathf.Max(tfList.Select(obj => obj.rect.width).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.sizeDelta = new Vector2(wh, tf.rect.height);
                    }
                }
            }
        }

        /// <summary>
        /// 等高
        /// </summary>
        public static void SizeH(List<RectTransform> tfList, bool isParent = false)
        {
            // Same as SizeW but for height. The current width is written back through rect.width.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float wh = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.height).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.sizeDelta = new Vector2(tf.rect.width, wh);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float wh = Mathf.Max(tfList.Select(obj => obj.rect.height).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.sizeDelta = new Vector2(tf.rect.width, wh);
                    }
                }
            }
        }

        /// <summary>
        /// 等宽高
        /// </summary>
        public static void SizeWH(List<RectTransform> tfList, bool isParent = false)
        {
            // Applies the largest width and the largest height separately, so the pair can come
            // from different elements. Example: sizes 100x20 and 60x50 both become 100x50.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            if (isParent)
            {
                float ww = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.width).ToArray());
                float wh = Mathf.Max(tfList.Select(obj => ((RectTransform)obj.parent).rect.height).ToArray());
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    RectTransform tf = tfList[i];
                    tf.sizeDelta = new Vector2(ww, wh);
                }
            }
            else
            {
                if (tfList.Count > 1)
                {
                    float ww = Mathf.Max(tfList.Select(obj => obj.rect.width).ToArray());
                    float wh = Mathf.Max(tfList.Select(obj => obj.rect.height).ToArray());
                    for (int i = 0, c = tfList.Count; i < c; i++)
                    {
                        RectTransform tf = tfList[i];
                        tf.sizeDelta = new Vector2(ww, wh);
                    }
                }
            }
        }

        /// <summary>
        /// 均匀多个控件的垂直间距
        /// </summary>
        public static void GapV(List<RectTransform> tfList)
        {
            // Spreads the elements evenly between the current bottom-most and top-most edges. The
            // outer extent is kept, and the elements are placed top-down in sibling order whatever
            // their current vertical order.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            // The extent is measured before anything moves, so it reflects the original layout.
            float min = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
            float max = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());
            float total = 0, gap, cur;
            for (int i = 0, c = tfList.Count; i < c; i++)
            {
                RectTransform tf = tfList[i];
                total += tf.rect.height;
            }
            // total now holds the free space: the extent minus the sum of heights. It is negative
            // when the heights exceed the extent, and then the elements overlap.
            total = max - min - total;
            // The free space is divided over count minus one gaps, so this only gives a usable gap
            // with two or more elements.
            gap = total / (tfList.Count - 1);
            cur = max;
            // Example: extent 0..300, three heights of 50: gap 75, tops at 300, 175 and 50, and
            // the last bottom lands on 0.
            for (int i = 0, c = tfList.Count; i < c; i++)
            {
                RectTransform tf = tfList[i];
                tf.localPosition = new Vector3(tf.localPosition.x, cur - tf.rect.yMax);
                cur -= tf.rect.height + gap;
            }
        }

        /// <summary>
        /// 均匀多个控件的水平间距
        /// </summary>
        public static void GapH(List<RectTransform> tfList)
        {
            // Horizontal counterpart of GapV: it keeps the leftmost and rightmost edges and places
            // elements left to right in sibling order with equal gaps.
            if (tfList.Count > 1)
            {
                tfList.Sort(SortFun);
            }
            float min = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
            float max = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
            float total = 0, gap, cur;
            for (int i = 0, c = tfList.Count; i < c; i++)
            {
                RectTransform tf = tfList[i];
                total += tf.rect.width;
            }
            total = max - min - total;
            gap = total / (tfList.Count - 1);
            // The cursor is the next left edge and moves by each width plus the gap. Example:
            // extent 0..300, widths 50, 50, 50 give gap 75 and lefts at 0, 125 and 250.
            cur = min;
            for (int i = 0, c = tfList.Count; i < c; i++)
            {
                RectTransform tf = tfList[i];
                tf.localPosition = new Vector3(cur - tf.rect.xMin, tf.localPosition.y);
                cur += tf.rect.width + gap;
            }
        }

        /// <summary>
        /// 完美父尺寸
        /// </summary>
        public static void PerfectSize(RectTransform tf)
        {
            // Resizes and moves tf so its rect becomes the bounding box of its direct
            // RectTransform children, without moving those children on screen.
            List<RectTransform> tfList = new List<RectTransform>();
            for (int i = 0, c = tf.childCount; i < c; i++)
            {
                // Children that are not RectTransforms give null from the cast and are left out of
                // the bounds.
                RectTransform tc = tf.GetChild(i) as RectTransform;
                if (tc != null)
                {
                    tfList.Add(tc);
                }
            }

            // With no children, tf is left unchanged.
            if (tfList.Count > 0)
            {
                // The bounds are in tf's local space, taken from each child's edges the same way
                // as in the align methods.
                float xMin = Mathf.Min(tfList.Select(obj => obj.localPosition.x + obj.rect.xMin).ToArray());
                float xMax = Mathf.Max(tfList.Select(obj => obj.localPosition.x + obj.rect.xMax).ToArray());
                float yMin = Mathf.Min(tfList.Select(obj => obj.localPosition.y + obj.rect.yMin).ToArray());
                float yMax = Mathf.Max(tfList.Select(obj => obj.localPosition.y + obj.rect.yMax).ToArray());

                // The children are detached to tf's parent while tf changes. SetParent keeps world
                // positions by default, so resizing or moving tf does not drag them along.
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    tfList[i].SetParent(tf.parent);
                }
                // The same sizeDelta rule as in SizeW applies: the size becomes exact only for
                // elements whose anchors meet at a point.
                tf.sizeDelta = new Vector2(xMax - xMin, yMax - yMin);
                // The left and top edges of tf go to the children's leftmost and topmost edges,
                // offset by tf's old position. This treats tf's local space as a pure translation
                // of its parent's. Example: bounds x -50..150 and y -20..80, a centered pivot and
                // an old position of (10, 0) give size 200x100 and a new position of (60, 30).
                // Assigning a Vector2 sets z to zero.
                tf.localPosition = new Vector2(xMin - tf.rect.xMin + tf.localPosition.x, yMax - tf.rect.yMax + tf.localPosition.y);
                // Re-parenting in list order appends the children to the end in their original
                // relative order, and world positions are kept, so they stay where they were on
                // screen.
                for (int i = 0, c = tfList.Count; i < c; i++)
                {
                    tfList[i].SetParent(tf);
                }
            }
        }
    }
#endregion
}
