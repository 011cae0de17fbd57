/*
 * Pooled-object hooks for allocation by a spawner component, retrieval from the pool, and release
 * back to it.
 */
using UnityEngine;

namespace ElteZo
{
    public interface IPoolable
    {
       
        void OnPooledAlloc(Component spawner);

        
        void OnPooledGet();

        
        void OnPooledRelease();
    }
}
