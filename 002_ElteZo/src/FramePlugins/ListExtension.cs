/*
 * Sorts a list in place while keeping equal items in their original order.
 */
using System.Collections.Generic;

namespace FramePlugins
{
    public static class ListExtension
    {
        // https://github.com/Unity-Technologies/UnityCsReference/blob/master/Editor/Mono/GUI/ListExtensions.cs
        public static void StableSort<T>(this List<T> list, System.Comparison<T> comparison)
        {
            var intList = new List<int>(list.Count);
            for (int i = 0; i < list.Count; i++)
                intList.Add(i);
            // Indices are sorted instead of items so that ties can fall back to the original
            // position. For [b1, a, b2] compared by letter, the indices become [1, 0, 2].
            intList.Sort((x, y) =>
            {
                var c = comparison(list[x], list[y]);
                if (c == 0)
                    return x - y;
                return c;
            });

            var listCopy = new List<T>(list);
            for (int i = 0; i < list.Count; i++)
                list[i] = listCopy[intList[i]];
        }
    }
}
