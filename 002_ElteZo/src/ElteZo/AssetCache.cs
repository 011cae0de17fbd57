/*
 * Pools loaded assets under two limits, entry count and summed descriptor memory size, and evicts
 * the least recently visited asset first. AddToCache stamps the visit time and lets the base class
 * retain, pool and trim the asset. CheckCapacity then evicts by findOldestIndex until isCacheFull
 * is false. Evicted assets are released and moved to recyceList. AddAssetToCache later matches a
 * new asset against that list by AssetName and BundlePath, and reuses the old Unity object if its
 * weak reference still holds it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public class AssetCache : ObjectCache
    {
        public int MemCapacity { get; set; }

        protected List<LoadedAsset> recyceList = new List<LoadedAsset>();

        public AssetCache()
        {
            // isCacheFull becomes true above 40 entries or above 20 * 1024 * 1024 = 20971520
            // summed MemorySize units.
            Capacity = 40;
            MemCapacity = 20 * 1024 * 1024;
        }

        public void AddAssetToCache(LoadedAsset asset)
        {
            var oldAsset = recyceList.Find(
                a => a.AssetName == asset.AssetName && 
                a.BundlePath == asset.BundlePath);

            if (oldAsset != null)
            {
                if (oldAsset.assetWeakRef != null)
                {
                    var obj = (UnityEngine.Object)oldAsset.assetWeakRef.Target;
                    // IsAlive and Unity's null comparison together reject both a collected target
                    // and a destroyed object.
                    if (oldAsset.assetWeakRef.IsAlive && obj != null)
                    {
                        asset.Asset = obj;
                    }
                }
                recyceList.Remove(oldAsset);
            }

            AddToCache(asset);
        }

        public override void AddToCache(IRefCounter obj)
        {
            if (obj != null)
            {
                LoadedAsset asset = obj as LoadedAsset;
                // The stamp is refreshed on every call. So re-adding an asset already in the pool,
                // which the base skips as a duplicate, still marks it as recently used.
                asset.visitTime = Time.realtimeSinceStartup;
                if (asset == null || asset.cacheable == false)
                    return;

                base.AddToCache(obj);
            }
        }

        /// <summary>
        /// 计算总占用内存
        /// </summary>
        public int getTotalAssetMem()
        {
            int totalMemSize = 0;
            for (int i = 0; i < cachePool.Count; i++)
            {
                if (cachePool[i] != null)
                {
                    LoadedAsset asset = cachePool[i] as LoadedAsset;
                    if (asset != null)
                    {
                        YMAssetDesc assetDesc = asset.AssetDesc;
                        if (assetDesc != null)
                        {
                            int memSize = assetDesc.MemorySize;
                            totalMemSize = totalMemSize + memSize;
                        }
                    }
                }
            }
            return totalMemSize;
        }

        public override bool isCacheFull()
        {
            return this.getTotalAssetMem() > MemCapacity || base.isCacheFull();
        }

        public override void CheckCapacity()
        {
            while (this.isCacheFull())
            {
                int index = findOldestIndex();
                if (index >= 0 && index < cachePool.Count && cachePool[index] != null)
                {
                    // It is recorded before Release so that AddAssetToCache can find it again by
                    // name and bundle path.
                    recyceList.Add(cachePool[index] as LoadedAsset);
                    cachePool[index].Release();
                    cachePool.RemoveAt(index);
                }
            }
        }

        public override int findOldestIndex()
        {
            // Starting from the current time and comparing strictly finds the smallest visitTime,
            // and the lowest index on ties. For example, times 5, 2, 2 give index 1.
            float visitTime = Time.realtimeSinceStartup;
            int index = 0;
            for (int i = 0; i < cachePool.Count; i++)
            {
                if (cachePool[i] != null)
                {
                    LoadedAsset asset = cachePool[i] as LoadedAsset;
                    if (asset != null)
                    {
                        if (visitTime > asset.visitTime)
                        {
                            visitTime = asset.visitTime;
                            index = i;
                        }
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// 清理全部LoadedAsset对象
        /// </summary>
        public void ClearCache()
        {
            // Each pooled asset loses the reference taken when it was added; recyceList is left
            // untouched.
            for (int i = 0; i < cachePool.Count; i++)
            {
                if (cachePool[i] != null)
                {
                    LoadedAsset asset = cachePool[i] as LoadedAsset;
                    if (asset != null)
                    {
                        asset.Release();
                    }
                }
            }
            cachePool.Clear();
        }
    }
}
