/*
 * Holds reference-counted objects in a list, retaining each one on entry and releasing it on
 * eviction. AddToCache calls CheckCapacity after each insertion. CheckCapacity removes the entry
 * chosen by findOldestIndex until isCacheFull is false; subclasses override those two methods to
 * change the limit and the eviction order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public class ObjectCache
    {
        protected List<IRefCounter> cachePool = new List<IRefCounter>(50);
        /// <summary>
        /// Shared by every cache. While it is false, AddToCache releases and empties that cache's
        /// pool and does not add obj.
        /// </summary>
        public static bool Cacheable = true;
        public int Capacity { get; set; }

        public ObjectCache()
        {
            Capacity = 50;
        }

        public virtual void AddToCache(IRefCounter obj)
        {
            if (Cacheable == true)
            {
                // Duplicates are matched by reference and skipped, so each object is retained at
                // most once per pool.
                var objCopys = cachePool.Find(item => item == obj);
                if (objCopys == null)
                {
                    obj.Retain();
                    cachePool.Add(obj);
                    CheckCapacity();
                }
            }
            else
            {
                if (cachePool.Count > 0)
                {
                    for (int i = 0; i < cachePool.Count; i++)
                    {
                        cachePool[i].Release();
                    }
                    cachePool.Clear();
                }
            }
        }

        public virtual void CheckCapacity()
        {
            while (this.isCacheFull())
            {
                int index = findOldestIndex();
                if (index >= 0 && index < cachePool.Count && cachePool[index] != null)
                {
                    cachePool[index].Release();
                    cachePool.RemoveAt(index);
                }
            }
        }

        public virtual bool isCacheFull()
        {
            return cachePool.Count > Capacity;
        }

        public virtual int findOldestIndex()
        {
            // The base picks index 0, the earliest entry added. So with Capacity 50, the 51st
            // insertion evicts the first.
            return 0;
        }
    }
}
