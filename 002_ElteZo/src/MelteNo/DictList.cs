/*
 * Groups values by key: Add creates an empty list on a key's first use and appends after that, so
 * repeated values are kept in insertion order.
 */
using System.Collections.Generic;

namespace MelteNo
{
    /// <summary>
    /// 带List的字典类
    /// </summary>
    public class DictList<K, V>
    {
        public readonly Dictionary<K, List<V>> dict = new Dictionary<K, List<V>>();

        public void Add(K k, V v)
        {
            List<V> list;
            if(!dict.TryGetValue(k,out list))
            {
                list = new List<V>();
                dict.Add(k, list);
            }
            list.Add(v);
        }
    }
}
