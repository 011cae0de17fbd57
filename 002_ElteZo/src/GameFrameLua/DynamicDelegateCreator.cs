/*
 * Builds a delegate of a requested type that calls a given Lua function, by cloning a prebuilt
 * DynamicLuaDelegate template. Each Create makes a fresh instance and binds the function to it. If
 * the requested type equals the template's own delegate type, the instance's prebuilt delegate is
 * returned. Otherwise a delegate of the requested type is bound to the instance's Call method
 * through reflection. Any failure is logged and yields null.
 */
using LuaInterface;
using System.Reflection;
using ElteZo;

namespace GameFrameLua
{
    public class DynamicDelegateCreator
    {
        MethodInfo _methodCall;

        /// <summary>
        /// The Call method is looked up by name on first use and cached for this creator, because
        /// every instance shares the template's concrete type.
        /// </summary>
        MethodInfo methodCall
        {
            get
            {
                if (_methodCall == null)
                {
                    _methodCall = template.GetType().GetMethod("Call");
                }
                return _methodCall;
            }
        }

        DynamicLuaDelegate template;

        public DynamicDelegateCreator(DynamicLuaDelegate template)
        {
            this.template = template;
        }

        public System.Delegate Create(LuaFunction func, System.Type exceptType)
        {
            try
            {
                DynamicLuaDelegate ins = template.NewInstance();
                ins.InitFunction(func);
                if (template.delegateType == exceptType)
                {
                    return ins.delegateCall;
                }
                else
                {
                    MethodInfo cache_method = methodCall;
                    // CreateDelegate needs exceptType's signature to be compatible with Call. A
                    // mismatch throws, and the catch turns it into a logged error and a null
                    // result.
                    return System.Delegate.CreateDelegate(exceptType, ins, cache_method);
                }
            }
            catch (System.Exception e)
            {
                Diagnostic.Error(e);
                Diagnostic.Error("StackTrace:" + e.StackTrace);
                return null;
            }
        }
    }
}
