/*
 * Lets Lua scripts create and edit Unity's particle-system force-over-lifetime module through the
 * tolua binding layer. Register builds one Lua class with a New constructor, a __tostring
 * metamethod and nine read-write fields, each backed by a getter and a setter callback in this
 * class. Every callback reads the module from Lua stack slot 1 and unboxes it into a local struct
 * copy. A getter then pushes one property value. A setter checks argument 2, assigns it to the
 * copy and hands the altered copy back with SetBack. An exception thrown inside any callback
 * becomes a Lua error through toluaL_exception, with a fixed nil-value message naming the field.
 */
using LuaInterface;


    public class UnityEngine_ParticleSystem_ForceOverLifetimeModuleWrap 
    {
        /// <summary>
        /// Registrations for this type belong between BeginClass, which opens the class, and
        /// EndClass, which closes it. This method must run against the LuaState before any script
        /// touches the type.
        /// </summary>
        public static void Register(LuaState L)
        {
	        // The null second argument gives the class no base type.
	        L.BeginClass(typeof(UnityEngine.ParticleSystem.ForceOverLifetimeModule), null);
	        L.RegFunction("New", _CreateUnityEngine_ParticleSystem_ForceOverLifetimeModule);
	        // __tostring is the metamethod Lua's tostring() uses, so printing a module from a
	        // script goes through op_ToString.
	        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
	        // Each RegVar pairs a field name with its getter and setter: reading module.enabled in
	        // Lua calls get_enabled, and assigning to it calls set_enabled.
	        L.RegVar("enabled", get_enabled, set_enabled);
	        L.RegVar("x", get_x, set_x);
	        L.RegVar("y", get_y, set_y);
	        L.RegVar("z", get_z, set_z);
	        L.RegVar("xMultiplier", get_xMultiplier, set_xMultiplier);
	        L.RegVar("yMultiplier", get_yMultiplier, set_yMultiplier);
	        L.RegVar("zMultiplier", get_zMultiplier, set_zMultiplier);
	        L.RegVar("space", get_space, set_space);
	        L.RegVar("randomized", get_randomized, set_randomized);
	        L.EndClass();
        }

        
        /// <summary>
        /// MonoPInvokeCallback marks the static method as callable from native Lua code under
        /// ahead-of-time compilation; every callback in this class carries it for the same reason.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _CreateUnityEngine_ParticleSystem_ForceOverLifetimeModule(System.IntPtr L)
        {
            // No Lua arguments are read, so anything passed to New is ignored; the struct gets its
            // parameterless default and is pushed as the single result, hence the return of 1.
            LuaInterface.ToLua.PushValue(L, new UnityEngine.ParticleSystem.ForceOverLifetimeModule());
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_enabled(System.IntPtr L)
        {
            // o is declared outside the try so the catch can pass whatever was read from the stack
            // to toluaL_exception, or null if reading slot 1 failed first.
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                // Unboxing null into a struct throws NullReferenceException, and an object of
                // another type throws InvalidCastException. For example, reading enabled on a nil
                // value ends in the catch below with the enabled message.
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                bool ret = obj.enabled;
                // Returning 1 tells Lua that exactly one value, the boolean just pushed, is the
                // call's result.
                LuaInterface.LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                // The same field-named message is sent with e and o whether the failure came from
                // a nil slot, a wrong type or the property access itself.
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_x(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // x is a curve value rather than a plain number, so it is pushed with PushValue
                // instead of lua_pushnumber; set_x reads it back with the matching StackTraits
                // check.
                UnityEngine.ParticleSystem.MinMaxCurve ret = obj.x;
                LuaInterface.ToLua.PushValue(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_y(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                UnityEngine.ParticleSystem.MinMaxCurve ret = obj.y;
                LuaInterface.ToLua.PushValue(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_z(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                UnityEngine.ParticleSystem.MinMaxCurve ret = obj.z;
                LuaInterface.ToLua.PushValue(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_xMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // A float widens to a Lua number without loss, so a multiplier of 2.5f arrives in
                // Lua as exactly 2.5.
                float ret = obj.xMultiplier;
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_yMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                float ret = obj.yMultiplier;
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index yMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_zMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                float ret = obj.zMultiplier;
                LuaInterface.LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index zMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_space(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // space is an enum value and goes out through ToLua.Push; set_space reads it back
                // with CheckObject.
                UnityEngine.ParticleSystemSimulationSpace ret = obj.space;
                LuaInterface.ToLua.Push(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index space on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_randomized(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                bool ret = obj.randomized;
                LuaInterface.LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index randomized on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_enabled(System.IntPtr L)
        {
            // Every setter follows the same order: read the module copy, read and check argument
            // 2, assign, then SetBack. If reading argument 2 fails, neither the assignment nor
            // SetBack is reached, and slot 1 is not touched.
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                // obj is an unboxed copy of the struct, so this assignment changes only the local
                // value until the next line hands it back.
                obj.enabled = arg0;
                // SetBack receives slot 1, the value the Lua assignment targeted, together with
                // the changed copy, so the update is carried back to that slot.
                LuaInterface.ToLua.SetBack(L, 1, obj);
                // Returning 0 pushes no results, since a Lua field assignment expects none.
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_x(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                
                // StackTraits<MinMaxCurve>.Check reads argument 2 as a curve value with its own
                // type check, mirroring the PushValue used in get_x.
                UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
                
                obj.x = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_y(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                
                UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
                
                obj.y = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_z(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                
                UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
                
                obj.z = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_xMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // luaL_checknumber yields Lua's double-precision number, and the cast narrows it
                // to float. For example, 0.1 from Lua is stored as the nearest float, about
                // 0.100000001.
                float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                obj.xMultiplier = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_yMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                obj.yMultiplier = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index yMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_zMultiplier(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // zMultiplier takes the same double-to-float narrowing as xMultiplier and
                // yMultiplier; only the property assigned differs.
                float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                obj.zMultiplier = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index zMultiplier on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_space(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                // CheckObject is given the enum type and returns an object, which this cast
                // unboxes into ParticleSystemSimulationSpace; an unsuitable argument fails here
                // and lands in the catch.
                UnityEngine.ParticleSystemSimulationSpace arg0 = (UnityEngine.ParticleSystemSimulationSpace)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemSimulationSpace));
                obj.space = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index space on a nil value");
            }
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_randomized(System.IntPtr L)
        {
            object o = null;
            
            try
            {
                
                o = LuaInterface.ToLua.ToObject(L, 1);
                UnityEngine.ParticleSystem.ForceOverLifetimeModule obj = (UnityEngine.ParticleSystem.ForceOverLifetimeModule)o;
                bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                // randomized uses the same boolean path as enabled: luaL_checkboolean reads
                // argument 2, and the copy goes back through SetBack.
                obj.randomized = arg0;
                LuaInterface.ToLua.SetBack(L, 1, obj);
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index randomized on a nil value");
            }
        }
        
		
		
    }
