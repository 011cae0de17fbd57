/*
 * Base for pooled data: Create fetches an instance from the PoolManager singleton, Release pushes
 * it back only if that singleton exists, and subclasses override Clear.
 */
using UnityEngine;

namespace RENTANIX
{
    public class PoolData<T> : IClearInPool where T : PoolData<T>, new()
    {
        public static T Create()
        {
            return MonoSingleton<PoolManager>.Instance.GetObject<T>(true);
        }

        public void Release()
        {
            if (MonoSingleton<PoolManager>.HasInstance())
            {
                MonoSingleton<PoolManager>.Instance.PushObject(this);
            }
        }

        public virtual void Clear()
        {
        }
    }
}
