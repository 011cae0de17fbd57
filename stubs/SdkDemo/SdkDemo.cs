// Stand-in for the SDK demo helpers that FenvaDex/Union/* use: IFunctionDispatcher, MonoSingletonBase<T>
// (one component of T on a kept GameObject, made on first use), ToastManager (a toast is written to the log;
// the last one is kept) and Log (D debug, E error, to the engine log).
using UnityEngine;

namespace FenvaDex.Union
{
	public interface IFunctionDispatcher
	{
		void FunctionDispatch(string itemNameId);
	}

	public abstract class MonoSingletonBase<T> : MonoBehaviour where T : MonoSingletonBase<T>
	{
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					GameObject go = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<T>();
				}
				return _instance;
			}
		}
	}

	public class ToastManager : MonoSingletonBase<ToastManager>
	{
		public string LastToast { get; private set; }

		public void ShowToast(string text)
		{
			LastToast = text;
			Debug.Log("Toast: " + text);
		}
	}

	public static class Log
	{
		public static void D(string msg) { Debug.Log(msg); }
		public static void E(string msg) { Debug.LogError(msg); }
	}
}
