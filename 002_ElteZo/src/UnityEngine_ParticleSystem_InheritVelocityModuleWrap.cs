/*
 * Lets Lua scripts create and edit Unity's particle-system inherit-velocity module, following the
 * same layout as the force-over-lifetime binding. Register builds one class with a New
 * constructor, __tostring and four read-write fields. Each getter unboxes a copy of the module
 * from stack slot 1 and pushes one property. Each setter checks argument 2, assigns it to the copy
 * and hands the copy back with SetBack for slot 1. An exception inside any callback becomes a Lua
 * error via toluaL_exception, with a per-field nil-value message.
 */
using LuaInterface;


    public class UnityEngine_ParticleSystem_InheritVelocityModuleWrap 
    {
        /// <summary>
        /// Only the fields registered between BeginClass and EndClass are reachable through this
        /// class.
        /// </summary>
        public static void Register(LuaState L)
        {
	        L.BeginClass(typeof(UnityEngine.ParticleSystem.InheritVelocityModule), null);
	        L.RegFunction("New", _CreateUnityEngine_ParticleSystem_InheritVelocityModule);
	        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
	        L.RegVar("enabled", get_enabled, set_enabled);
	        L.RegVar("mode", get_mode, set_mode);
	        L.RegVar("curve", get_curve, set_curve);
	        L.RegVar("curveMultiplier", get_curveMultiplier, set_curveMultiplier);
	        L.EndClass();
        }

        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _CreateUnityEngine_ParticleSystem_InheritVelocityModule(System.IntPtr L)
        {
            // New reads no Lua arguments and returns a single default-initialized module struct.
            LuaInterface.ToLua.PushValue(L, new UnityEngine.ParticleSystem.InheritVelocityModule());
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_enabled(System.IntPtr L)
        {
            // o stays outside the try so the catch can report it; it remains null when reading
            // slot 1 throws.
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                // A nil or non-module value in slot 1 makes this unboxing cast throw. For example,
                // reading enabled on nil lands in the catch with the enabled message.
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                bool ret = obj.enabled;
                LuaInterface.LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_mode(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                // mode is an enum value pushed through ToLua.Push; set_mode reads it back with
                // CheckObject.
                UnityEngine.ParticleSystemInheritVelocityMode ret = obj.mode;
                LuaInterface.ToLua.Push(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_curve(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                // curve is a MinMaxCurve value and is pushed with PushValue, matching the
                // StackTraits check used in set_curve.
                UnityEngine.ParticleSystem.MinMaxCurve ret = obj.curve;
                LuaInterface.ToLua.PushValue(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curve on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_curveMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                float ret = obj.curveMultiplier;
                // The float property widens to a Lua number without loss, so a multiplier of 1.5f
                // arrives as exactly 1.5.
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curveMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_enabled(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                obj.enabled = arg0;
                // obj was unboxed, so the assignment above touched only the local struct; SetBack
                // hands that changed copy back for slot 1.
                LuaInterface.ToLua.SetBack(L, 1, obj);
                // A field write returns no values to Lua.
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_mode(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                // The checked object is unboxed into the mode enum; an argument that fails the
                // check never reaches the assignment below.
                UnityEngine.ParticleSystemInheritVelocityMode arg0 = (UnityEngine.ParticleSystemInheritVelocityMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemInheritVelocityMode));
                obj.mode = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_curve(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                
                // If argument 2 is not a curve value, the check fails before obj.curve changes, so
                // the module copy is never half-updated.
                UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
                
                obj.curve = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curve on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_curveMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.InheritVelocityModule obj = (UnityEngine.ParticleSystem.InheritVelocityModule)o;
                // The Lua number is narrowed to float. A value beyond float range, such as 1e40,
                // becomes positive infinity rather than raising an error.
                float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                obj.curveMultiplier = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curveMultiplier on a nil value");
            }
        }
        
		
		
    }
