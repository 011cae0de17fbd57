/*
 * Pools Unity component instances per prefab, called the spawner. CheckPool lazily builds one
 * UnityObjectPool per spawner and touches it in an LRUCache, which disposes the least recently
 * used pool once more than TemplateCacheCount pools exist. Each instance carries a PooledObject
 * marker recording its owning manager, its pool and whether it is currently pooled. ReleaseObject
 * uses that marker to find the right pool, and DestroyPooledParent uses it to hand pooled
 * descendants back before destroying a hierarchy.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ElteZo.Utility;

namespace ElteZo{

    public class GameObjectPoolManager : MonoBehaviour, LRUCache<Component>.ICacheHandler
    {
        /// <summary>
        /// Read by the LRU cache as MaxCount; 0 or less keeps every spawner's pool.
        /// </summary>
        public int TemplateCacheCount = 0;

        LRUCache<Component> _cache;
        /// <summary>
        /// Built on first use with this manager as handler, so evicting a spawner calls ClearPool
        /// for it.
        /// </summary>
        LRUCache<Component> cache
        {
            get
            {
                if (_cache == null)
                {
                    _cache = new LRUCache<Component>(this);
                }
                return _cache;
            }
        }

        /// <summary>
        /// The cache has already dropped the spawner before this call, so the cache.Remove inside
        /// ClearPool finds nothing and only the pool is disposed.
        /// </summary>
        void LRUCache<Component>.ICacheHandler.ReleaseItem(Component value)
        {
            ClearPool(value);
        }

        int LRUCache<Component>.ICacheHandler.MaxCount
        {
            get
            {
                return TemplateCacheCount;
            }
        }

        //对象
        public class PooledObject : MonoBehaviour
        {
            // Set on Alloc
            [NonSerialized]
            public GameObjectPoolManager manager;
            [NonSerialized]
            public UnityObjectPool<PooledObject> pool;

            [NonSerialized]
            public bool inPool;

            [NonSerialized]
            public Component instance;
            /// <summary>
            /// OnObjectDestroy clears manager and inPool before destroying, so this warning fires
            /// only when a still-pooled object is destroyed some other way.
            /// </summary>
            public void OnDestroy(){
                if (inPool && manager != null){
                    Diagnostic.Warn("PooledObject被异常销毁:" + this.name);
                }
            }
        }
        /// <summary>
        /// Finds or creates the spawner's pool, passing res only if the pool is new, and forwards
        /// count to its Alloc.
        /// </summary>
        public void AllocPool(Component spawner, IRefCounter res, int count){
            CheckPool(spawner, res).Alloc(count);
        }

        public static void DestroyPooledParent(GameObject go, bool immediate = false)
        {
            if (go == null)
            {
                Diagnostic.Log("GameObjectPoolManager go is null");
                return;
            }

            // Includes inactive children. Instances that are out of the pool go back to their own
            // managers, and if go itself is such an instance it is not destroyed, because
            // releasing already took it back.
            PooledObject[] pooledObjects = go.GetComponentsInChildren<PooledObject>(true);
            bool isPooled = false;
            foreach (var item in pooledObjects)
            {
                if (!item.inPool && item.manager != null)
                {
                    item.manager.ReleaseObject(item.instance);
                }
                if (item.gameObject == go)
                {
                    isPooled = true;
                }
            }

            if (!isPooled)
            {
                if (immediate)
                {
                    GameObject.DestroyImmediate(go);
                }
                else
                {
                    GameObject.Destroy(go);
                }
            }
        }

        protected Dictionary<Component, UnityObjectPool<PooledObject>> pools = new Dictionary<Component, UnityObjectPool<PooledObject>>();

        //管理
        protected virtual void Start()
        {   
            DebugInfo("Start " + this + " id:" + this.gameObject.GetInstanceID() + " TemplateCacheCount:" + TemplateCacheCount);
        }

        public Component GetObject(Component spawner, IRefCounter res)
        {
            // Returns the caller's component, not the PooledObject marker.
            return CheckPool(spawner, res).Get().instance;
        }


        public void ReleaseObject(Component go)
        {
            var po = go.GetComponent<PooledObject>();
            ReleaseObjectInternal(po);
        }

        protected void ReleaseObjectInternal(PooledObject pooledObject)
        {
            // Both a missing marker and a marker owned by another manager throw.
            if (pooledObject == null)
            {
                throw new InvalidOperationException("game object is not a PooledObject");
            }

            if (pooledObject.manager != (GameObjectPoolManager)this)
            {
                throw new InvalidOperationException("game object is not a PooledObject");
            }

            var pool = pooledObject.pool;
            // A pool disposed by eviction or ClearPool cannot take the object back, so it is
            // destroyed instead.
            if (pool.IsDisposed)
            {
                //pool may be removed
                Destroy(pooledObject.gameObject);
                return;
            }

            pool.Release(pooledObject);
        }

        protected UnityObjectPool<PooledObject> CheckPool(Component spawner, IRefCounter res)
        {
            UnityObjectPool<PooledObject> pool;
            // res is used only when the pool is created; later calls with another res keep the
            // first one. Touch runs on every call and may dispose some other least recently used
            // pool.
            if (!pools.TryGetValue(spawner, out pool))
            {
                DebugInfo("Create Pool " + spawner + " id:" + spawner.gameObject.GetInstanceID());
                pool = new UnityObjectPool<PooledObject>(res,
                    (p) => { return DoAlloc(p, spawner); },
                    (obj) => { OnObjectGet(obj); },
                    (obj) => { OnObjectRelease(obj); },
                    (obj) => { OnObjectDestroy(obj); }
                );
                pools.Add(spawner, pool);
            }
            cache.Touch(spawner);
            return pool;
        }

        void DebugInfo(string msg)
        {
            if (MelteNo.Build.mode == MelteNo.Build.BuildMode.Dev || MelteNo.Build.mode == MelteNo.Build.BuildMode.Test)
            {
                Diagnostic.Log("GameObjectPoolManager:" + msg);
            }
        }

        public void ClearPool(Component spawner)
        {
            // Removes the spawner from the cache without going through eviction, then disposes and
            // forgets its pool if one exists.
            DebugInfo("ClearPool " + spawner + " id:" + spawner.gameObject.GetInstanceID());
            cache.Remove(spawner);
            UnityObjectPool<PooledObject> pool;
            if (pools.TryGetValue(spawner, out pool))
            {
                DebugInfo("ClearPool.Dispose " + spawner + " id:" + spawner.gameObject.GetInstanceID());
                pool.Dispose();
                pools.Remove(spawner);
            }
        }

        public void ClearAll()
        {
            // Disposes every pool and then empties both the dictionary and the cache; also run
            // from OnDestroy.
            foreach (var item in pools.Values)
            {
                item.Dispose();
            }
            pools.Clear();
            cache.Clear();
        }

        protected PooledObject DoAlloc(UnityObjectPool<PooledObject> pool, Component spawner)
        {
            // The new instance starts inactive and parented under the manager with local transform
            // values. Its marker is added with inPool true, and an IPoolable instance is told
            // which spawner it came from.
            var instance = Instantiate(spawner) as Component;
            instance.gameObject.SetActive(false);

            instance.transform.SetParent(this.transform, false);
            var p = instance.gameObject.AddComponent<PooledObject>();
            p.manager = this;
            p.pool = pool;
            p.instance = instance;
            p.inPool = true;

            var poolable = instance as IPoolable;
            if (poolable != null)
            {
                poolable.OnPooledAlloc(spawner);
            }

            if (sendMessage)
            {
                instance.SendMessage("OnPooledAlloc", spawner);
            }

            return p;
        }

        protected void OnObjectDestroy(PooledObject obj)
        {
            if (obj != null)
            {
                Diagnostic.Assert(obj.manager == this);
                // Clearing manager and inPool first keeps the marker's OnDestroy warning silent.
                obj.manager = null;
                obj.inPool = false;
                Destroy(obj.gameObject);
            }
        }

        protected void OnObjectGet(PooledObject obj)
        {
            // Marks the object as taken, activates it, then notifies an IPoolable instance.
            obj.inPool = false;
            obj.gameObject.SetActive(true);

            var poolable = obj.instance as IPoolable;
            if (poolable != null)
            {
                poolable.OnPooledGet();
            }

            if (sendMessage)
            {
                obj.SendMessage("OnPooledGet");
            }
        }

        void OnDestroy()
        {
            ClearAll();
        }
        protected void OnObjectRelease(PooledObject obj)
        {
            // Notifies the IPoolable instance while the object is still active, then deactivates
            // it, moves it back under the manager and marks it pooled.
            var poolable = obj.instance as IPoolable;
            if (poolable != null)
            {
                poolable.OnPooledRelease();
            }

            if (sendMessage)
            {
                obj.SendMessage("OnPooledRelease");
            }

            obj.gameObject.SetActive(false);
            obj.transform.SetParent(this.transform, false);
            obj.inPool = true;
        }

        private bool sendMessage;
    }

    /// <summary>
    /// Extends CommonPool with an alloc delegate that receives the pool itself, so DoAlloc can
    /// store it on each marker. It also holds a destroy delegate and a ref counter that is retained
    /// for the pool's lifetime.
    /// </summary>
    public class UnityObjectPool<T> : Utility.CommonPool<T> where T : UnityEngine.Object
    {
        public UnityObjectPool(IRefCounter res,Func<UnityObjectPool<T>, T> allocFunc,
            Action<T> actionOnGet = null,
            Action<T> actionOnRelease = null,
            Action<T> destroyFunc = null
        ) : base(actionOnGet, actionOnRelease)
        {
            this.m_Alloc = allocFunc;
            this.m_Destroy = destroyFunc;
            this.res = res;
            if(res != null){
                // Retained once here and released once in Dispose.
                ExtendRefCounter.Retain(res);
            }
        }

        protected override T AllocObject()
        {
            return m_Alloc(this);
        }

        public override void Dispose()
        {
            base.Dispose();
            if(res != null){
                ExtendRefCounter.Release(res);
            }
        }

        public override void Clear()
        {
            // Every object still in m_Stack goes through the destroy delegate before the base
            // clear runs.
            while (m_Stack.Count > 0)
            {
                var obj = m_Stack.Pop();
                if (m_Destroy != null)
                {
                    m_Destroy(obj);
                }
            }
            base.Clear();
        }

        protected Func<UnityObjectPool<T>, T> m_Alloc;
        protected Action<T> m_Destroy;

        protected IRefCounter res;
    }
}
