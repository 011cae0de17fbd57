/*
 * Loads an asset bundle from a URL through a coroutine on this component and reports the result
 * through a state object that is returned at once. The caller can poll IsDone, AssetBundle and
 * Error, or set OnLoadedCB on the returned state. StartCoroutine runs only up to the first yield
 * before returning, so a callback set right after the call is still seen when the download
 * finishes.
 */
using System;
using UnityEngine;
using System.Collections;

namespace FramePlugins
{
    public class AssetBundleLoadState
    {
        private bool _isDone;
        public bool IsDone
        {
            get { return _isDone; }
            private set { _isDone = value; }
        }

        private string _error;
        public string Error
        {
            get { return _error; }
            // Setting Error or AssetBundle also marks the load as done, so SetLoadResult leaves
            // IsDone true even when the bundle is null.
            private set { _error = value; IsDone = true; }
        }

        private AssetBundle _ab;
        public AssetBundle AssetBundle
        {
            get { return _ab; }
            private set { _ab = value; IsDone = true; }
        }

        public Action<byte[], string> OnLoadedCB { get; set;}

        internal void SetLoadResult(AssetBundle ab , string error)
        {
            AssetBundle = ab;
            Error = error;
        }
    }
    public class AssetBundleLoader : MonoBehaviour{

        public AssetBundleLoadState LoadAssetBundleAsync(string url)
        {
            AssetBundleLoadState r = new AssetBundleLoadState();
            StartCoroutine(LoadAsync(r,url));
            return r;
        }
        IEnumerator LoadAsync(AssetBundleLoadState abLoadState, string url)
        {
            WWW www = new WWW(url);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(" load assetbundle error: " + www.error);
                abLoadState.SetLoadResult(null, www.error);
                if (abLoadState.OnLoadedCB != null)
                {
                    abLoadState.OnLoadedCB.Invoke(null, www.error);
                }
            }
            else
            {
                abLoadState.SetLoadResult(www.assetBundle, www.error);
                if (abLoadState.OnLoadedCB != null)
                {
                    // On success the callback gets the raw downloaded bytes. On failure it gets
                    // null bytes and the error text.
                    abLoadState.OnLoadedCB.Invoke(www.bytes, www.error);
                }
            }
            // Dispose runs only after the state and the callback have taken what they need from
            // the request.
            www.Dispose();
        }
    }
}
