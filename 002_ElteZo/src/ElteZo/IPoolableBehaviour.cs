/*
 * Pooled behaviour hooks for get and release, plus a read-only ReleaseFrame value.
 */
using UnityEngine;

namespace ElteZo
{
    public interface IPoolableBehaviour
    {
        int ReleaseFrame { get;}
        void OnPooledGet();
        void OnPooledRelease();
    }
}
