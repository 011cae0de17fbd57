/*
 * Loads engine assets by path and keeps one copy of each, so concurrent requests for the same path
 * share a single load. Finished assets sit in _loadCompleteDic, running async loads in
 * _loadProgressDic with one ResourceData per path, and queued loads in _waitingList. LoadNext
 * moves queued entries into the running set while it holds fewer than maxLoadCount. Each loader
 * coroutine reports back through OnAsyncsLoadProgress and OnAsyncsLoadComplete, which cache the
 * asset, fill the shared WaitResource, call the stored callbacks and start the next queued load.
 * Sync loading, async loading and unloading can each be replaced through a delegate field, and
 * each falls back to Resources when that field is null.
 */
using System.Collections; using System; using System.Collections.Generic; using UnityEngine;
namespace RENTANIX {
	/// <summary>
	/// 资源管理器，保障多人同时操作同一资源时，此资源只会加载一次.
	/// </summary>
	public class ResourceManager : MonoSingleton<ResourceManager> {

		/// <summary>
		/// 最大同时加载异步数.
		/// </summary>
		public int maxLoadCount {
			get { return _maxLoadCount; }
			set {
				// Raising the limit starts queued loads at once through LoadNext. Lowering it
				// stops nothing that is already running and only holds back the queue.
				if (_maxLoadCount == value) return;
				_maxLoadCount = value;
				LoadNext();
			}
		}
		[SerializeField]
		private int _maxLoadCount = 3;

		/// <summary>
		/// 加载异步资源的执行方法
		/// </summary>
		public LoadAsyncExtendMethod loadAsyncExtendMethod;
		/// <summary>
		/// 加载同步资源的执行方法
		/// </summary>
		public LoadExtendMethod loadExtendMethod;
		/// <summary>
		/// 卸载资源的执行方法
		/// </summary>
		public UnloadExtendMethod unloadExtendMethod;


		/// <summary>
		/// Finished assets from both the sync and async paths, keyed by path; a hit here skips all
		/// loading.
		/// </summary>
		private Dictionary<string, UnityEngine.Object> _loadCompleteDic = new Dictionary<string, UnityEngine.Object>();
		/// <summary>
		/// Async loads currently running, one entry per path; its Count is what maxLoadCount is
		/// compared against.
		/// </summary>
		private Dictionary<string, ResourceData> _loadProgressDic = new Dictionary<string, ResourceData>();
		/// <summary>
		/// Requests held back by the limit, started first in, first out by LoadNext.
		/// </summary>
		private List<ResourceData> _waitingList = new List<ResourceData>();

		/// <summary>
		/// 加载同步资源,这个加载会缓存住（即多次加载不需要重复加载）
		/// </summary>
		/// <returns>引擎的资源对象，若路径错误则为null.</returns>
		/// <param name="path">加载的文件路径.</param>
		/// <typeparam name="T">引擎内的资源类型.</typeparam>
		public T Load<T>(string path) where T : UnityEngine.Object{
			// The cache is keyed by path alone. After Load<Texture2D>("a"), a later
			// Load<Sprite>("a") gets the cached texture back, and the as-cast turns it into null.
			return (Load(path, typeof(T))) as T;
		}

		/// <summary>
		/// 加载同步资源,这个加载会缓存住（即多次加载不需要重复加载）
		/// </summary>
		/// <param name="path">加载的文件路径.</param>
		/// <param name="type">引擎内的资源对象的类型.</param>
		/// <returns>引擎的资源对象，若路径错误则为null.</returns>
		public UnityEngine.Object Load(string path, Type type = null) {
			if (_loadCompleteDic.ContainsKey(path)) {
				return _loadCompleteDic[path];
			}
			UnityEngine.Object obj = null;
			if (type == null) {
				type = typeof(UnityEngine.Object);
			}
			// The default loader, Resources.Load, is installed on first use.
			if (loadExtendMethod == null) {
				loadExtendMethod = new LoadExtendMethod(DefalueLoadMethod);
			}
			obj = loadExtendMethod(path, type);
			// Null results are not cached, so a wrong path is tried again on every call.
			if (obj != null) {
				_loadCompleteDic[path] = obj;
			}
			return obj;
		}
		/// <summary>
		/// 加载同步资源_s,这个加载会缓存住（即多次加载不需要重复加载）
		/// </summary>
		/// <param name="paths">文件路径.</param>
		/// <param name="type">引擎内的资源对象的类型.</param>
		/// <returns>引擎的资源对象_s.</returns>
		public UnityEngine.Object[] Load(string[] paths, Type type = null) {
			List<UnityEngine.Object> objList = new List<UnityEngine.Object>();
			// A null is added for each failed path, so the results keep the same indexes as paths.
			for (int i = 0; i < paths.Length; i++) {
				objList.Add(Load(paths[i], type));
			}
			return objList.ToArray();
		}

		/// <summary>
		/// 异步加载，完成后等待器返回.<br/>
		/// <para>优点:适合单个资源的使用</para>
		/// <para>缺点:不能拿到加载进度,只能按资源加载个数控制.</para>
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="isWait">If set to <c>true</c> is wait.</param>
		/// <typeparam name="T">引擎内的资源类型.</typeparam>
		public WaitResource LoadAsync<T>(string path, bool isWait = true) where T : UnityEngine.Object {
			return LoadAsync(path, typeof(T), isWait);
		}

		/// <summary>
		/// 异步加载，完成后等待器返回.<br/>
		/// <para>优点:适合单个资源的使用</para>
		/// <para>缺点:不能拿到加载进度,只能按资源加载个数控制.</para>
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="type">引擎内的资源类型.</param>
		/// <param name="isQueue">If set to <c>true</c> is wait.</param>
		public WaitResource LoadAsync(string path, Type type = null, bool isQueue = true) {
			WaitResource wr = null;
			ResourceData data = _LoadAsync(path, null, null, type, isQueue);
			// A null entry means _LoadAsync answered from the cache, so a WaitResource that is
			// already done and holds the cached asset is returned. Otherwise every caller for the
			// same path gets the entry's one WaitResource, seeded with the progress reached so
			// far.
			if (data != null) {
				wr = data.waitResource;
				if (wr == null) {
					wr = data.waitResource = new WaitResource();
					data.waitResource.progress = data.progress;
				}
			} else {
				wr = new WaitResource();
				wr.isDone = true;
				wr.asset = GetAsset(path);
			}
			return wr;
		}

		/// <summary>
		/// 异步加载.
		/// </summary>
		/// <param name="path">要加载文件的路径.</param>
		/// <param name="onLoadComplete">加载完成时,回调方法.</param>
		/// <param name="onProgress">异步加载时,每帧回调的方法,也包括加载完成时的.</param>
		/// <typeparam name="T">引擎内的资源类型.</typeparam>
		public void LoadAsync<T>(string path, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onProgress = null, bool isQueue = true) where T : UnityEngine.Object{
			_LoadAsync(path, onLoadComplete, onProgress, typeof(T), isQueue);
		}

		/// <summary>
		/// 异步加载.
		/// </summary>
		/// <param name="path">要加载文件的路径.</param>
		/// <param name="onLoadComplete">加载完成时,回调方法.</param>
		/// <param name="onProgress">异步加载时,每帧回调的方法,也包括加载完成时的.</param>
		/// <param name="type">引擎内的资源类型.</param>
		public void LoadAsync(string path, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onProgress = null, Type type = null, bool isQueue = true) {
			_LoadAsync(path, onLoadComplete, onProgress, type, isQueue);
		}

		/// <summary>
		/// 异步加载.
		/// </summary>
		/// <param name="paths">要加载文件的路径.</param>
		/// <param name="onLoadComplete">加载完成时,回调方法.</param>
		/// <param name="onProgress">异步加载时,每帧回调的方法,也包括加载完成时的.</param>
		/// <param name="type">引擎内的资源类型.</param>
		public void LoadAsync(string[] paths, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onProgress = null, Type type = null, bool isWait = true) {
			Type[] types = null;
			if (type != null) {
				// A single type is wrapped in a one-element array, and the array overload then
				// applies it to every path.
				types = new Type[]{ type };
			}
			LoadAsync(paths, onLoadComplete, onProgress, types, isWait);

		}

		/// <summary>
		/// 异步加载.
		/// </summary>
		/// <param name="paths">要加载文件的路径.</param>
		/// <param name="onLoadComplete">加载完成时,回调方法.</param>
		/// <param name="onProgress">异步加载时,每帧回调的方法,也包括加载完成时的.</param>
		/// <param name="types">引擎内的资源类型.</param>
		/// <param name="isWait">If set to <c>true</c> is wait.</param>
		public void LoadAsync(string[] paths, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onProgress, Type[] types, bool isWait = true) {
			Type type = null;
			for (int i = 0; i < paths.Length; i++) {
				// type is not reset between iterations, so when types is shorter than paths the
				// last given type carries over. With types {Sprite} and three paths, all three
				// load as Sprite; with types null, all three use the default.
				if (types != null && types.Length > i) {
					type = types[i];
				}
				LoadAsync(paths[i], onLoadComplete, onProgress, type, isWait);
			}
		}

		/// <summary>
		/// 异步加载包，适用于同一类操作下资源加载，如登录界面的资源.
		/// </summary>
		/// <param name="paths">要加载文件的路径.</param>
		/// <param name="onLoadCallBack">加载完成时,回调方法.</param>
		/// <param name="onAllLoadedCallBack">全部加载完成时,回调方法.</param>
		/// <param name="onLoadingCallBack">异步加载时,每帧回调的方法,不包含加载完成时的.</param>
		/// <param name="type">引擎内的资源类型.</param>
		/// <param name="isWait">If set to <c>true</c> go into waiting list, others are immediately loaded.</param>
		public void LoadPackageAsync(string[] paths, OnLoadResourceComplete onLoadCallBack, OnPackageResourceLoadComplete onAllLoadedCallBack, OnPackageResourceLoadProgress onLoadingCallBack = null, Type type = null, bool isWait = true) {
			Type[] types = null;
			if (type != null) {
				types = new Type[]{ type };
			}
			StartCoroutine(_LoadPackageAsync(paths, onLoadCallBack, onAllLoadedCallBack, onLoadingCallBack, types, isWait));
		}


		/// <summary>
		/// 异步加载包，适用于同一类操作下资源加载，如登录界面的资源.
		/// </summary>
		/// <param name="paths">要加载文件的路径.</param>
		/// <param name="onLoadCallBack">加载完成时,回调方法.</param>
		/// <param name="onAllLoadedCallBack">全部加载完成时,回调方法.</param>
		/// <param name="onLoadingCallBack">异步加载时,每帧回调的方法,不包含加载完成时的.</param>
		/// <param name="types">引擎内的资源类型.</param>
		/// <param name="isWait">If set to <c>true</c> go into waiting list, others are immediately loaded.</param>
		public void LoadPackageAsync(string[] paths, OnLoadResourceComplete onLoadCallBack, OnPackageResourceLoadComplete onAllLoadedCallBack, OnPackageResourceLoadProgress onLoadingCallBack, Type[] types, bool isWait = true) {
			StartCoroutine(_LoadPackageAsync(paths, onLoadCallBack, onAllLoadedCallBack, onLoadingCallBack, types, isWait));
		}

		/// <summary>
		/// 获取已经加载完成资源的资源对象,如果资源没有加载完成不会返回资源对象.
		/// </summary>
		/// <returns>The asset.</returns>
		/// <param name="path">资源路径.</param>
		public UnityEngine.Object GetAsset(string path) {
			UnityEngine.Object obj;
			// Only the finished cache is read, so a path that is still loading or queued gives
			// null.
			if (_loadCompleteDic.TryGetValue(path, out obj)) {
				return obj;
			}
			return null;
		}

		/// <summary>
		/// 停止加载指定资源.
		/// </summary>
		/// <param name="path">指定资源路径.</param>
		/// <param name="onLoadedCallBack">加载的回调,使用此方法来停止.</param>
		/// <param name="onLoadingCallBack">进度的回调,使用此方法来停止.</param>
		public void StopLoad(string path, OnLoadResourceComplete onLoadedCallBack, OnLoadResourceProgress onLoadingCallBack = null) {
			ResourceData data;
			// The running entry is searched first, then the queue. data is reset to null on each
			// mismatch, so it ends null when neither holds the path.
			if (!_loadProgressDic.TryGetValue(path, out data)) {
				for (int i = 0; i < _waitingList.Count; i++) {
					data = _waitingList[i];
					if (data.path == path) {
						break;
					}
					data = null;
				}
			}
			if (data != null) {
				// Only the given callbacks are detached. The load itself keeps running or stays
				// queued, and the asset is still cached when it ends.
				if (data.onLoadCompleteList.Contains(onLoadedCallBack)) {
					data.onLoadCompleteList.Remove(onLoadedCallBack);
				}
				if (data.onLoadProgressList.Contains(onLoadingCallBack)) {
					data.onLoadProgressList.Remove(onLoadingCallBack);
				}
			}
			LoadNext();
		}

		/// <summary>
		///停止加载指定资源.
		/// </summary>
		/// <param name="paths">文件路径.</param>
		/// <param name="onLoadedCallBack">加载的回调,使用此方法来停止.</param>
		/// <param name="onLoadingCallBack">进度的回调,使用此方法来停止.</param>
		public void StopLoad(string[] paths, OnLoadResourceComplete onLoadedCallBack, OnLoadResourceProgress onLoadingCallBack = null) {
			for (int i = 0; i < paths.Length; i++) {
				StopLoad(paths[i], onLoadedCallBack, onLoadingCallBack);
			}
		}

		/// <summary>
		/// 卸载资源.
		/// </summary>
		/// <param name="path">文件路径.</param>
		public void Unload(string path) {
			ResourceData data;
			UnityEngine.Object obj;
			List<OnLoadResourceComplete> loadCompleteList = null;
			// An in-flight entry is recycled; its coroutine still ends in OnAsyncsLoadComplete,
			// which then finds no entry and unloads the asset unless it is cached again.
			if (_loadProgressDic.TryGetValue(path, out data)) {
				_loadProgressDic.Remove(path);
				loadCompleteList = data.onLoadCompleteList;
				// Marking the shared WaitResource done releases any coroutine yielding on it, with
				// its asset left unset.
				if (data.waitResource != null) {
					data.waitResource.isDone = true;
				}
				data.Recovery();
			} else if (_loadCompleteDic.TryGetValue(path, out obj)) {
				// A cached asset is dropped from the cache before it is unloaded, so a later Load
				// or LoadAsync for the path loads it anew.
				_loadCompleteDic.Remove(path);
				if (obj != null) {
					if (unloadExtendMethod == null) {
						unloadExtendMethod = new UnloadExtendMethod(DefaultUnload);
					}
					unloadExtendMethod(obj);
				}
			} else {
				for (int i = 0; i < _waitingList.Count; i++) {
					data = _waitingList[i];
					if (data.path == path) {
						// A queued entry is taken out of the queue and returned to the pool before
						// it ever starts.
						_waitingList.RemoveAt(i);
						loadCompleteList = data.onLoadCompleteList;
						if (data.waitResource != null) {
							data.waitResource.isDone = true;
						}
						data.Recovery();
						break;
					}
				}
			}
			if (loadCompleteList != null) {
				for (int i = 0; i < loadCompleteList.Count; i++) {
					if (RENTANIXTool.IsAlive(loadCompleteList[i])) {
						loadCompleteList[i](path, null, false);
					}
				}
			}
			// Removing a running entry frees a slot, so the next queued load can start here.
			LoadNext();
		}

		private ResourceData _LoadAsync(string path, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onProgress = null, Type type = null, bool isQueue = true) {
			// data stays null only for a cached path; every other branch returns the entry that
			// holds the path.
			ResourceData data = null;
			// A cached path is answered from the cache; the callback, if any, is called at once
			// and no load is started.
			if (_loadCompleteDic.ContainsKey(path)) {
				if (onLoadComplete != null) {
					onLoadComplete(path, _loadCompleteDic[path], false);
				}
			} else if (_loadProgressDic.ContainsKey(path)) {
				data = _loadProgressDic[path];
				// Callbacks are stored at most once per entry, so repeated calls with the same
				// delegate get one completion call. The type of a later request for a running path
				// is ignored.
				if (onLoadComplete != null && !data.onLoadCompleteList.Contains(onLoadComplete)) {
					data.onLoadCompleteList.Add(onLoadComplete);
				}
				if (onProgress != null && !data.onLoadProgressList.Contains(onProgress)) {
					data.onLoadProgressList.Add(onProgress);
				}
			} else {
				bool isSame = false;
				for (int i = 0; i < _waitingList.Count; i++) {
					data = _waitingList[i];
					if (data.path == path) {
						isSame = true;
						break;
					}
					data = null;
				}
				if (!isSame) {
					// A ResourceData is taken from the pool when one is there and created
					// otherwise; its type defaults to UnityEngine.Object.
					data = PoolManager.Instance.GetObject<ResourceData>(false);
					if (data == null) {
						data = new ResourceData();
					}
					data.path = path;
					data.type = type ?? typeof(UnityEngine.Object);
				}

				if (onLoadComplete != null && !data.onLoadCompleteList.Contains(onLoadComplete)) {
					data.onLoadCompleteList.Add(onLoadComplete);
				}
				if (onProgress != null && !data.onLoadProgressList.Contains(onProgress)) {
					data.onLoadProgressList.Add(onProgress);
				}
				if (!isSame) {
					// isQueue false bypasses the limit, so the running count can exceed
					// maxLoadCount. With a limit of 3 and three loads running, a fourth non-queued
					// request starts at once as a fourth.
					if (_loadProgressDic.Count < maxLoadCount || !isQueue) {
						_LoadAsyncsNow(data);
					} else {
						_waitingList.Add(data);
					}
				} else {
					//在队列.那么将此资源加载到最前面去
					if (!isQueue) {
						// For an entry already queued, a non-queued request lifts it out of the
						// queue and starts it at once; otherwise LoadNext runs in case a slot has
						// come free.
						_waitingList.Remove(data);
						_LoadAsyncsNow(data);
					} else {
						LoadNext();
					}
				}
			}
			return data;
		}


		private IEnumerator _LoadPackageAsync(string[] paths, OnLoadResourceComplete onLoadComplete, OnPackageResourceLoadComplete onAllLoadedComplete, OnPackageResourceLoadProgress onLoadingProgress = null, Type[] types = null, bool isWait = true) {
			// Per-index arrays hold each path's progress, asset and done flag. finish counts the
			// indexes marked done.
			float[] progressArr = new float[paths.Length];
			UnityEngine.Object[] objs = new UnityEngine.Object[paths.Length];
			int finish = 0;
			bool[] doneArr = new bool[paths.Length];
			Dictionary<string, int> dic = new Dictionary<string, int>();
			for (int i = 0; i < paths.Length; i++) {
				// Duplicate paths map to their last index for progress reports.
				dic[paths[i]] = i;
			}
			OnLoadResourceComplete onLoadCompleteTemp = delegate(string path, UnityEngine.Object obj, bool isError) {
				// Every index holding the completed path is marked, because the callback is stored
				// only once per path entry. For paths {a, b, a}, completing a sets indexes 0 and 2
				// and raises finish by 2.
				for (int j = 0; j < paths.Length; j++) {
					if (paths[j] == path && !doneArr[j]) {
						doneArr[j] = true;
						objs[j] = obj;
						progressArr[j] = 1;
						finish++;
					}
				}
				if (onLoadComplete != null && RENTANIXTool.IsAlive(onLoadComplete)) {
					onLoadComplete(path, obj, isError);
				}
			};
			OnLoadResourceProgress loadingFun = null;
			if (onLoadingProgress != null && RENTANIXTool.IsAlive(onLoadingProgress)) {
				loadingFun = delegate(string path, float progress) {
					int tempIndex = dic[path];
					progressArr[tempIndex] = progress;

				};	
			}
			// Paths already cached complete synchronously inside this call, so finish can already
			// equal paths.Length when the loop first runs.
			LoadAsync(paths, onLoadCompleteTemp, loadingFun, types, isWait);
			while (true) {
				// With an empty paths array, finish and Length are both 0. onAllLoadedComplete
				// then gets an empty array on the first pass, and no average is taken.
				if (finish == paths.Length) {
					if (onAllLoadedComplete != null && RENTANIXTool.IsAlive(onAllLoadedComplete)) {
						onAllLoadedComplete(objs);
					}
					break;
				}
				if (loadingFun != null) {
					// Progress is the mean over all indexes, with finished ones counting as 1:
					// three paths at 1, 0.5 and 0 report 0.5. It is reported once per frame while
					// loading, not on the frame everything finishes.
					float progress = 0;
					for (int i = 0; i < progressArr.Length; i++) {
						progress += progressArr[i];
					}
					progress /= progressArr.Length;
					onLoadingProgress(progress);
				}
				yield return null;
			}
		}

		private void LoadNext() {
			// Queued entries start in arrival order until the running set reaches the limit or the
			// queue is empty.
			while (_loadProgressDic.Count < maxLoadCount && _waitingList.Count > 0) {
				ResourceData data = _waitingList[0];
				_waitingList.RemoveAt(0);
				_LoadAsyncsNow(data);
			}
		}

		private void _LoadAsyncsNow(ResourceData data) {
			// Removing the entry from the queue here lets callers start it without removing it
			// themselves, and the key check keeps one coroutine per path.
			if (_waitingList.Contains(data)) {
				_waitingList.Remove(data);
			}
			if (!_loadProgressDic.ContainsKey(data.path)) {
				_loadProgressDic[data.path] = data;
				if (loadAsyncExtendMethod == null) {
					loadAsyncExtendMethod = new LoadAsyncExtendMethod(DefalueLoadAsyncsMethod);
				}
				// The loader gets this manager's own handlers, never the caller's, so every result
				// passes through OnAsyncsLoadComplete and OnAsyncsLoadProgress.
				StartCoroutine(loadAsyncExtendMethod(data.path, OnAsyncsLoadComplete, OnAsyncsLoadProgress, data.type));
			}
		}

		private void OnAsyncsLoadComplete(string path, UnityEngine.Object obj, bool isError) {
			if (obj != null) {
				// An asset is cached only while its entry is still running, and a null asset is
				// never cached.
				if (_loadProgressDic.ContainsKey(path)) {
					_loadCompleteDic[path] = obj;
				} else if (!_loadCompleteDic.ContainsKey(path)) {
					if (unloadExtendMethod == null) {
						unloadExtendMethod = new UnloadExtendMethod(DefaultUnload);
					}
					unloadExtendMethod(obj);
				}
			}
			ResourceData data;
			if (_loadProgressDic.TryGetValue(path, out data)) {
				if (data.waitResource != null) {
					data.waitResource.asset = obj;
					data.waitResource.isError = isError;
					data.waitResource.progress = 1;
					data.waitResource.isDone = true;
				}
				_loadProgressDic.Remove(path);
				OnLoadResourceComplete[] callBackArr = null;
				if (data.onLoadCompleteList.Count > 0) {
					// Callbacks are copied before Recovery clears the list and pools the entry, so
					// they still run after the entry is gone.
					callBackArr = data.onLoadCompleteList.ToArray();
				}
				data.Recovery();
				if (callBackArr != null) {
					for (int i = 0; i < callBackArr.Length; i++) {
						if (RENTANIXTool.IsAlive(callBackArr[i])) {
							callBackArr[i](path, obj, isError);
						}
					}
				}
			}
			// Runs after every completion, whether or not the path was still running, so the freed
			// slot goes to the next queued load.
			LoadNext();
		}

		private void OnAsyncsLoadProgress(string path, float progress) {
			ResourceData data;
			// Progress for a path that is no longer running, such as one unloaded mid-load, is
			// ignored.
			if (_loadProgressDic.TryGetValue(path, out data)) {
				data.progress = progress;
				if (data.waitResource != null) {
					data.waitResource.progress = progress;
				}
				for (int i = 0; i < data.onLoadProgressList.Count; i++) {
					if (RENTANIXTool.IsAlive(data.onLoadProgressList[i])) {
						data.onLoadProgressList[i](path, progress);
					}
				}
			}
		}

		private void DefaultUnload(UnityEngine.Object obj) {
			Resources.UnloadAsset(obj);
		}

		/// <summary>
		/// 默认的加载同步方法
		/// </summary>
		/// <returns>资源对象.</returns>
		/// <param name="path">路径.</param>
		/// <param name="type">资源类型.</param>
		private UnityEngine.Object DefalueLoadMethod(string path, Type type = null) {
			return Resources.Load(path, type);
		}
		
		/// <summary>
		/// 默认的加载异步方法.
		/// </summary>
		/// <param name="path">资源路径.</param>
		/// <param name="onLoadComplete">加载完成的回调.</param>
		/// <param name="onLoadProgress">加载woring中的回调.</param>
		/// <param name="type">资源类型.</param>
		private IEnumerator DefalueLoadAsyncsMethod(string path, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onLoadProgress, Type type) {
			ResourceRequest req;
			// An exception from Resources.LoadAsync is logged and reported as an error with a null
			// asset.
			try {
				req = Resources.LoadAsync(path, type);
			} catch (Exception e) {
              	Debug.LogError("LoadResource Error,path=" + path);
				Debug.LogError(e);
				req = null;
			}
			if (req != null) {
				while (true) {
					if (req.isDone) {
						break;
					}
					// Progress is reported on every frame before the request is done, but not on
					// the frame it finishes. Completion passes isError false even when the asset
					// is null for a missing path.
					onLoadProgress(path, req.progress);
					yield return null;
				}
				onLoadComplete(path, req.asset, false);
			} else {
				onLoadComplete(path,null, true);
			}
		}
		
		/// <summary>
		/// Bookkeeping for one path's async load, pooled through PoolManager. Its lists hold the
		/// deduplicated callbacks, and its waitResource is shared by every LoadAsync caller
		/// awaiting the path.
		/// </summary>
		private class ResourceData {
			public List<OnLoadResourceComplete> onLoadCompleteList = new List<OnLoadResourceComplete>();
			public List<OnLoadResourceProgress> onLoadProgressList = new List<OnLoadResourceProgress>();
			public string path;
			public Type type;
			public float progress;
			public WaitResource waitResource = null;

			/// <summary>
			/// 回收.
			/// </summary>
			public void Recovery() {
				// Every field is reset before the entry is pushed to the pool, so a reused entry
				// starts with no callbacks, path or WaitResource.
				onLoadCompleteList.Clear();
				onLoadProgressList.Clear();
				type = null;
				path = null;
				progress = 0;
				waitResource = null;
				PoolManager.Instance.PushObject(this);
			}
		}
	}

	/// <summary>
	/// 异步加载等待类.
	/// </summary>
	public class WaitResource : CustomYieldInstruction {
		/// <summary>
		/// keepWaiting stays true until isDone is set, which the manager does on completion or when
		/// the path is unloaded; the internal setters keep callers from setting it.
		/// </summary>
		public override bool keepWaiting {
			get {
				return !isDone;
			}
		}
		/// <summary>
		/// Gets the asset.
		/// </summary>
		/// <value>The asset.</value>
		public UnityEngine.Object asset { get; internal set; }
		/// <summary>
		/// Gets a value indicating whether this instance is error.
		/// </summary>
		/// <value><c>true</c> if this instance is error; otherwise, <c>false</c>.</value>
		public bool isError { get; internal set; }
		/// <summary>
		/// Gets a value indicating whether this instance is done.
		/// </summary>
		/// <value><c>true</c> if this instance is done; otherwise, <c>false</c>.</value>
		public bool isDone { get; internal set; }
		/// <summary>
		///加载进度.
		/// </summary>
		/// <value>The progress.</value>
		public float progress { get; internal set; }
	}
}
