/*
 * Supplies reference counting and deferred release for MonoBehaviours. Retain and Release adjust
 * an object's RefCount, and Release disposes the object when the count reaches exactly zero.
 * Objects added to a component's AutoReleaseList are each released once when DisposeReleaseList
 * runs. QuaveTor's OnDestroy calls it, so a destroyed component gives up every reference it
 * listed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public static class ExtendRefCounter
    {
        public static void Retain(this IRefCounter t)
        {
            t.RefCount += 1;
        }

        public static void Release(this IRefCounter t)
        {
            t.RefCount -= 1;

            // Only a change that lands exactly on zero disposes the object. For example, a count
            // of 1 released once disposes it.
            if (t.RefCount == 0)
            {
                t.Dispose();
            }
        }
    }

    public static class ExtendReleaseList
    {
        public static void addToReleaseList(this IReleaseList t, IRefCounter obj)
        {
            if (t.AutoReleaseList == null)
            {
                t.AutoReleaseList = new List<IRefCounter>();
            };
            // There is no duplicate check, so an object added twice is released twice.
            t.AutoReleaseList.Add(obj);
        }

        public static void removeFromReleaseList(this IReleaseList t, IRefCounter obj)
        {
            if (t.AutoReleaseList != null)
                t.AutoReleaseList.Remove(obj);
        }

        public static void DisposeReleaseList(this IReleaseList t)
        {
            if (t.AutoReleaseList != null)
            {
                // Walks from the end, releasing each non-null entry, then empties the list so that
                // a second call releases nothing.
                for (int i = t.AutoReleaseList.Count - 1; i >= 0; i--)
                {
                    if (t.AutoReleaseList[i] != null)
                    {
                        t.AutoReleaseList[i].Release();
                    }
                }
                t.AutoReleaseList.Clear();
            }
        }
    }

    /// <summary>
    /// Monobehaviour类的基类
    /// </summary>
    public class QuaveTor : MonoBehaviour, IReleaseList
    {
        //待释放列表
        public List<IRefCounter> AutoReleaseList { get; set; }

        /// <summary>
        /// Monobehaviour的Awake方法的封装
        /// </summary>
        protected virtual void Awake()
        {
            
        }

        /// <summary>
        /// Monobehaviour的Start方法的封装
        /// </summary>
        protected virtual void Start()
        {

        }

        /// <summary>
        /// Monobehaviour的OnEnable方法的封装
        /// </summary>
        protected virtual void OnEnable()
        {

        }

        /// <summary>
        /// Monobehaviour的OnDisable方法的封装
        /// </summary>
        protected virtual void OnDisable()
        {

        }

        protected virtual void OnDestroy()
        {
            this.DisposeReleaseList();
        }
    }
}
