/*
 * Holds every object loaded from one bundle as an array and finds a single object by name and
 * exact type.
 */
using System;
using UnityEngine;

namespace ElteZo
{
    public class LoadedBundleAsset : IDisposable
    {
        public string AssetBundle { get; private set; }

        /// <summary>
        /// Only set from outside; setting it to null, as Dispose does, makes IsLoaded false.
        /// </summary>
        public UnityEngine.Object[] AssetArr { private get; set; }

        public bool IsLoaded
        {
            get
            {
                return AssetArr != null;
            }
        }

        public LoadedBundleAsset(string assetBundle)
        {
            AssetBundle = assetBundle;
        }

        /// <summary>
        /// Requires IsLoaded. The type test is exact, so asking for a base type such as
        /// UnityEngine.Object finds no derived object; the first match in array order wins.
        /// </summary>
        public T GetAsset<T>(string assetName) where T : UnityEngine.Object
        {
            for (int i = 0; i < AssetArr.Length; i++)
            {
                if (AssetArr[i].name == assetName && AssetArr[i].GetType() == typeof(T))
                {
                    return AssetArr[i] as T;
                }
            }

            return null;
        }

        public void Dispose()
        {
            AssetArr = null;
        }
    }
}
