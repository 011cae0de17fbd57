/*
 * Base class for the template delegates that forward calls to a Lua function. A subclass
 * constructor passes its own Call to InitParams, which records the delegate type and the bound
 * delegate. The base constructor passes a null function, so InitFunction must attach the real one
 * before Call runs. ConvertResult turns a Lua return value into the declared return type.
 */
using LuaInterface;

namespace GameFrameLua
{
    public abstract class DynamicLuaDelegate : LuaDelegate
    {
        public static System.Collections.Generic.Dictionary<System.Type, System.Reflection.MethodInfo> methodCache = new System.Collections.Generic.Dictionary<System.Type, System.Reflection.MethodInfo>();

        public System.Type delegateType;
        public System.Delegate delegateCall;

        public abstract DynamicLuaDelegate NewInstance();

        public DynamicLuaDelegate() : base(null)
        {

        }

        /// <summary>
        /// 必须在构造函数中调用
        /// </summary>
        /// <typeparam name="T"> 委托类型</typeparam>
        /// <param name="call"></param>
        protected void InitParams<T>(T call)
        {
            delegateType = typeof(T);
            // Boxing through object lets the unconstrained T be cast to System.Delegate, which a
            // direct cast from T does not allow.
            object o = call;
            delegateCall = (System.Delegate)o;
        }

        public void InitFunction(LuaFunction func)
        {
            this.func = func;
        }

        /// <summary>
        /// A null result gives default(RT), for example 0 for int. A value already of type RT is
        /// cast directly. Anything else goes through Convert.ChangeType, so a Lua number 3.7 with
        /// RT int becomes 4. A value that cannot be converted throws.
        /// </summary>
        public static RT ConvertResult<RT>(object ret)
        {
            if (ret == null)
            {
                return default;
            }
            if (typeof(RT).IsInstanceOfType(ret))
            {
                return (RT)ret;
            }
            else
            {
                return (RT)System.Convert.ChangeType(ret, typeof(RT));
            }
        }
    }
}
