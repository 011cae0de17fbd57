/*
 * Creates one plain C# instance of T per closed generic type on the first Instance access. Destroy
 * drops it and runs the OnDestroy hook, so the next access builds a new one.
 */
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 单件的模板类
	/// </summary>
	public abstract class Singleton<T> where T : Singleton<T>, new()
	{
		private static T _instance;

		/// <summary>
		/// 获得单一实例，如果不存在则new一个一个
		/// </summary>
		public static T Instance
		{
			get
			{

				if (_instance == null)
				{
					_instance = new T();	
				}

				return _instance;
			}
		}

        /// <summary>
        /// 判断是否有实例
        /// </summary>
        /// <returns></returns>
        public static bool HasInstance()
        {
            if (_instance != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 销毁时候调用
        /// </summary>
        protected virtual void OnDestroy()
        {

		}
		/// <summary>
		/// 销毁单例
		/// </summary>
		public virtual void Destroy()
		{
			_instance = null;
			// OnDestroy here is an ordinary virtual hook, not a Unity message, and runs only
			// through Destroy.
			OnDestroy();
		}
	}

}
