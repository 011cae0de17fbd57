/*
 * Answers whether a Unity object still exists and sits outside the object pool, asking the
 * PoolManager singleton when one exists. Without a PoolManager instance, a live object counts as
 * alive and not pooled. Exceptions raised during the checks are swallowed and reported as false.
 */
using UnityEngine;

namespace RENTANIX
{

/// <summary>
/// 对象池工具。
/// </summary>
public static class PoolTools
{
    /// <summary>
    /// 检测对象是否存货并且不在对象池中。
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static bool IsAliveNoInPool(this GameObject go)
    {
        if (null != go)
        {
            try
            {
                // A null name is treated as a dead object.
                if (null == go.name)
                {
                    return false;
                }

                if (!MonoSingleton<PoolManager>.HasInstance())
                {
                    return true;
                }

                return !MonoSingleton<PoolManager>.Instance.IsInPool(go);
            }
            catch
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 物体在最顶层对象池。
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static bool IsInPool(this GameObject go)
    {
        if (null != go)
        {
            // Without a manager, nothing is considered pooled.
            if (!MonoSingleton<PoolManager>.HasInstance())
            {
                return false;
            }
            return MonoSingleton<PoolManager>.Instance.IsInPool(go);
        }
        return false;
    }

    /// <summary>
    /// 检测对象是否存货并且不在对象池中。
    /// </summary>
    /// <param name="com"></param>
    /// <returns></returns>
    public static bool IsAliveNoInPool(Component com)
    {
        if (null != com)
        {
            try
            {
                // This is not an extension method; it reuses the GameObject overload, which
                // consults the PoolManager.
                return com.gameObject.IsAliveNoInPool();
            }
            catch
            {
            }
        }
        return false;
    }

    /// <summary>
    /// The static type decides the overload: a GameObject variable binds to the manager-based check
    /// above, while a variable typed as Object binds to this one.
    /// </summary>
    public static bool IsAliveNoInPool(this Object obj)
    {
        if (null != obj)
        {
            try
            {
                if (obj.hideFlags < 0)
                {
                    return false;
                }

                // Components and GameObjects are judged by hierarchy alone: pooled means the
                // grandparent is named "PoolManager". An object with no parent, or whose parent
                // has no parent, counts as alive. The manager is asked only for other Object
                // types.
                GameObject go = null;
                if (obj is Component)
                {
                    go = (obj as Component).gameObject;
                }
                else if (obj is GameObject)
                {
                    go = obj as GameObject;
                }

                if (go)
                {
                    if ((go.transform.parent == null || go.transform.parent.parent == null || go.transform.parent.parent.name != "PoolManager"))
                    {
                        return true;
                    }

                    return false;
                }

                if (!MonoSingleton<PoolManager>.HasInstance())
                {
                    return true;
                }

                return !MonoSingleton<PoolManager>.Instance.IsInPool(obj);
            }
            catch
            {
                return false;
            }
        }

        return false;
    }
}

}
