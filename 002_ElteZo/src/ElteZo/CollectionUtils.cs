/*
 * Extension helpers for sequences and dictionaries: an eager map, a first-or-default, a
 * collection-to-array copy, get-or-create lookups, and add and remove on dictionaries whose values
 * are lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
namespace ElteZo
{
    public static class CollectionUtils
    {
        /// <summary>
        /// Builds the whole result list at once, so converter runs for every element at call time
        /// rather than lazily during enumeration.
        /// </summary>
        public static IEnumerable<DT> Convert<ST, DT>(this IEnumerable<ST> src, Func<ST, DT> converter)
        {
            List<DT> ret = new List<DT>();
            foreach (var i in src)
            {
                ret.Add(converter(i));
            }
            return ret;
        }


        /// <summary>
        /// Returns the first element, or default(T) when src is empty, so an empty sequence and a
        /// real default first element give the same result.
        /// </summary>
        public static T First<T>(this IEnumerable<T> src)
        {
            foreach (var i in src)
            {
                return i;
            }
            return default(T);
        }

        public static V[] ToArray<V>(this ICollection<V> collection)
        {
            var ret = new V[collection.Count];
            collection.CopyTo(ret, 0);
            return ret;
        }

        /// <summary>
        /// Calls func only when key is missing and stores its value before init runs, so init sees
        /// an entry that is already in the dictionary.
        /// </summary>
        public static V GetOrCreate<K, V>(this Dictionary<K, V> dict, K key, Func<V> func, Action<V> init = null)
        {
            V v;
            if (!dict.TryGetValue(key, out v))
            {
                v = func();
                dict.Add(key, v);
                if (init != null)
                {
                    init(v);
                }
            }
            return v;
        } 

        public static V GetOrCreate<K,V>(this Dictionary<K, V> dict, K key) where V : new()
        {
            V v;
            if(!dict.TryGetValue(key, out v))
            {
                v = new V();
                dict.Add(key, v);
            }
            return v;
        }

        /// <summary>
        /// Creates the list the first time key is used.
        /// </summary>
        public static void DictListAdd<K, V>(this Dictionary<K, List<V>> dict, K key, V val)
        {
            List<V> list;
            if (!dict.TryGetValue(key, out list))
            {
                list = new List<V>();
                dict.Add(key, list);
            }
            list.Add(val);
        }

        /// <summary>
        /// Removes one matching value; a list emptied this way stays in the dictionary, and a
        /// missing key returns false.
        /// </summary>
        public static bool DictListRemove<K, V>(this Dictionary<K, List<V>> dict, K key, V val)
        {
            List<V> list;
            if (dict.TryGetValue(key, out list))
            {
                return list.Remove(val);
            }
            return false;
        }
    } 
}
