/*
 * Gives each MonoBehaviour subclass T one shared component, which Instance finds or creates on
 * first use on a child GameObject named after T's full type name, under a cached root transform.
 * Awake lets a component already placed in a scene claim the slot first, and OnDestroy clears it.
 * Static fields are separate for every closed T, so each subclass has its own instance, transform
 * and destroyed flag.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 对unity的MonoBehaviour一个单件的扩展override(如果这个类继承自某个MonoSingleton则无需GameObject实例化，自动创建)
    /// 在unity中获得单件
    /// </summary>
    public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T _instance;
        private static Transform _transform;
        private static bool _isDestroy = false;

        /// <summary>
        /// 实例，自动化生成
        /// </summary>
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Once the current instance has been destroyed through OnDestroy, Instance
                    // returns null for the rest of the run instead of building a new object.
                    if (_isDestroy) return null;

                    //确保位置
                    if (_transform == null)
                    {
                        _transform = RENTANIXTool.GetRENTANIXRootChild("MonoSingleton");
                    }

                    //如果存在，直接返回
                    string childName = typeof(T).FullName;
                    Transform childTrans = _transform.Find(childName);
                    if (childTrans == null)
                    {
                        GameObject go = new GameObject(childName);
                        childTrans = go.transform;
                        childTrans.SetParent(_transform);
                    }
                    // Reuses a child already named after T, and adds a T component only if that
                    // child has none.
                    _instance = childTrans.GetComponent<T>();

                    if (_instance == null)
                    {
                        _instance = childTrans.gameObject.AddComponent<T>();
                    }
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

        protected virtual void Awake()
        {
            //如果不存在，默认实例化此实例
            if (_instance == null)
            {
                _instance = this as T;
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void Destroy()
        {
            // _instance is cleared right after the deferred Destroy, so OnDestroy no longer sees
            // this object as the instance. _isDestroy therefore stays false, and a later Instance
            // call may create a fresh component.
            Destroy(this);
            _instance = null;
        }

        protected virtual void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
                _isDestroy = true;
            }
        }
    }
}
