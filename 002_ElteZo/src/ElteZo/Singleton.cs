/*
 * Creates one T lazily on the first access to Instance and returns that same object afterwards.
 * The protected constructor logs an error when an instance already exists, for example when T is
 * constructed directly after Instance was used.
 */
namespace ElteZo
{
    /// <summary>
    /// 使用类型参数来自定义一个单例模板
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Singleton<T> where T : new()
    {
        protected static T ms_instance;

        protected Singleton()
        {
            if (ms_instance != null)
            {
                Diagnostic.Error("must be singleton: " + typeof(T).ToString());
            }
        }

        public static T Instance
        {
            get
            {
                if (ms_instance == null)
                {
                    ms_instance = new T();
                }

                return ms_instance;
            }
        }
    }
}
