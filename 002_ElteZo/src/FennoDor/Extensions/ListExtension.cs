using System;
using System.Collections.Generic;

namespace FennoDor.Extensions
{
    public static class ListExtension
    {
        /// <summary>  
        /// 带索引记录的列表排序，并且保证稳定性  
        /// </summary>  
        /// <param name="comparison">比较方法</param>  
        public static void StableSort<T>(this List<T> list, Comparison<T> comparison)
        {
            // Sorts a list of indices instead of the items, so ties can fall back to original
            // position; List.Sort alone is not stable.
            List<int> index = new List<int>();
            //add index info  
            for (int i = 0; i < list.Count; i++)
            {
                index.Add(i);
            }
            index.Sort((x, y) =>
            {
                int c = comparison(list[x], list[y]);
                if (c == 0)
                {
                    //if values are equal, sort by index... (this will make the sort stable)  
                    //comparing ints is fast  
                    return x - y;
                }
                else
                {
                    return c;
                }
            });
            //make our own copy  
            var itemsCopy = new List<T>(list);
            //sort elements bye sorted index  
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = itemsCopy[index[i]];
            }
        }
    }
}
