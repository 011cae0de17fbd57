/*
 * Concrete templates: actions taking zero to eight arguments, and functions taking zero to seven
 * arguments plus a return type. Each constructor registers its own Call as the prebuilt delegate,
 * and NewInstance returns a fresh object of the same closed generic type. Call pushes its
 * arguments onto the Lua function in declaration order, runs a protected call, then ends it. The
 * function variants read one result with CheckVariant before EndPCall and convert it with
 * ConvertResult. From five arguments on, the prebuilt delegate types are ObneBex and TKFunc
 * instead of System.Action and System.Func.
 */
namespace GameFrameLua
{
    public class TemplateAction : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction();
        }

        public TemplateAction() : base()
        {
            InitParams<System.Action>(Call);
        }

        /// <summary>
        /// BeginPCall, PCall and EndPCall must run in this order. Any values the Lua function
        /// returns are not read.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A Create request for System.Action&lt;T&gt; with the same T returns this instance's prebuilt
    /// delegate without reflection.
    /// </summary>
    public class TemplateAction<T> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T>();
        }

        public TemplateAction() : base()
        {
            InitParams<System.Action<T>>(Call);
        }

        public void Call(T param0)
        {
            func.BeginPCall();
            // The push order is the Lua argument order: param0 becomes the first argument seen by
            // the Lua function.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Two-argument action, paired with System.Action&lt;T, T2&gt;.
    /// </summary>
    public class TemplateAction<T, T2> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2>();
        }

        public TemplateAction() : base()
        {
            InitParams<System.Action<T, T2>>(Call);
        }

        public void Call(T param0, T2 param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Three-argument action, paired with System.Action&lt;T, T2, T3&gt;.
    /// </summary>
    public class TemplateAction<T, T2, T3> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3>();
        }

        public TemplateAction() : base()
        {
            InitParams<System.Action<T, T2, T3>>(Call);
        }

        public void Call(T param0, T2 param1, T3 param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Four-argument action, the largest one whose prebuilt delegate is a System.Action.
    /// </summary>
    public class TemplateAction<T, T2, T3, T4> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3, T4>();
        }

        public TemplateAction() : base()
        {
            InitParams<System.Action<T, T2, T3, T4>>(Call);
        }

        public void Call(T param0, T2 param1, T3 param2, T4 param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            func.EndPCall();
        }
    }

    public class TemplateAction<T, T2, T3, T4, T5> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3, T4, T5>();
        }

        public TemplateAction() : base()
        {
            // From five parameters on, the prebuilt delegate is a ObneBex. Create returns it
            // directly only when ObneBex is requested; a System.Action of the same arity goes
            // through CreateDelegate.
            InitParams<ObneBex<T, T2, T3, T4, T5>>(Call);
        }

        /// <summary>
        /// Numbering starts at param1 here, but the arguments are still pushed left to right, so
        /// param1 is the first Lua argument.
        /// </summary>
        public void Call(T param1, T2 param2, T3 param3, T4 param4, T5 param5)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Six-argument action. A request for the six-argument System.Action is bound to Call through
    /// CreateDelegate.
    /// </summary>
    public class TemplateAction<T, T2, T3, T4, T5, T6> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3, T4, T5, T6>();
        }

        public TemplateAction() : base()
        {
            InitParams<ObneBex<T, T2, T3, T4, T5, T6>>(Call);
        }

        public void Call(T param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.Push(param6);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Seven-argument action, prebuilt as ObneBex with seven type arguments.
    /// </summary>
    public class TemplateAction<T, T2, T3, T4, T5, T6, T7> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3, T4, T5, T6, T7>();
        }

        public TemplateAction() : base()
        {
            InitParams<ObneBex<T, T2, T3, T4, T5, T6, T7>>(Call);
        }

        public void Call(T param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6, T7 param7)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.Push(param6);
            func.Push(param7);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Eight arguments, the largest action arity here. A request for a delegate with more
    /// parameters has no matching template in this set.
    /// </summary>
    public class TemplateAction<T, T2, T3, T4, T5, T6, T7, T8> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateAction<T, T2, T3, T4, T5, T6, T7, T8>();
        }

        public TemplateAction() : base()
        {
            InitParams<ObneBex<T, T2, T3, T4, T5, T6, T7, T8>>(Call);
        }

        public void Call(T param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6, T7 param7, T8 param8)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.Push(param6);
            func.Push(param7);
            func.Push(param8);
            func.PCall();
            func.EndPCall();
        }
    }



    /// <summary>
    /// The return type is the last type argument, in the same order as System.Func, so
    /// TemplateFunc&lt;int, string&gt; takes an int and returns a string.
    /// </summary>
    public class TemplateFunc<RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<System.Func<RT>>(Call);
        }

        public RT Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is read while the call is still open and before EndPCall closes it. Only
            // one result is taken, so extra Lua return values are ignored. For example, a Lua
            // return of 2.0 with RT int comes back as 2.
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// One argument plus the return type, paired with System.Func&lt;T1, RT&gt;.
    /// </summary>
    public class TemplateFunc<T1, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<System.Func<T1, RT>>(Call);
        }

        public RT Call(T1 param1)
        {
            func.BeginPCall();
            func.Push(param1);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// Two arguments, paired with System.Func&lt;T1, T2, RT&gt;.
    /// </summary>
    public class TemplateFunc<T1, T2, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<System.Func<T1, T2, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// Three arguments, paired with System.Func&lt;T1, T2, T3, RT&gt;.
    /// </summary>
    public class TemplateFunc<T1, T2, T3, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, T3, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<System.Func<T1, T2, T3, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2, T3 param3)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// Four arguments, the largest function arity whose prebuilt delegate is a System.Func.
    /// </summary>
    public class TemplateFunc<T1, T2, T3, T4, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, T3, T4, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<System.Func<T1, T2, T3, T4, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2, T3 param3, T4 param4)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    public class TemplateFunc<T1, T2, T3, T4, T5, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, T3, T4, T5, RT>();
        }

        public TemplateFunc() : base()
        {
            // From five arguments on, the prebuilt delegate is a TKFunc. A request for the
            // matching System.Func is not equal to delegateType, so it goes through
            // CreateDelegate.
            InitParams<TKFunc<T1, T2, T3, T4, T5, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2, T3 param3, T4 param4, T5 param5)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// Six arguments plus the return type, prebuilt as TKFunc.
    /// </summary>
    public class TemplateFunc<T1, T2, T3, T4, T5, T6, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, T3, T4, T5, T6, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<TKFunc<T1, T2, T3, T4, T5, T6, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.Push(param6);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            return ConvertResult<RT>(ret);
        }
    }

    /// <summary>
    /// Seven arguments plus the return type, the largest function arity in this set.
    /// </summary>
    public class TemplateFunc<T1, T2, T3, T4, T5, T6, T7, RT> : DynamicLuaDelegate
    {
        public override DynamicLuaDelegate NewInstance()
        {
            return new TemplateFunc<T1, T2, T3, T4, T5, T6, T7, RT>();
        }

        public TemplateFunc() : base()
        {
            InitParams<TKFunc<T1, T2, T3, T4, T5, T6, T7, RT>>(Call);
        }

        public RT Call(T1 param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6, T7 param7)
        {
            func.BeginPCall();
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.Push(param6);
            func.Push(param7);
            func.PCall();
            var ret = func.CheckVariant();
            func.EndPCall();
            // A Lua nil gives default(RT), so a missing return value cannot be told apart from a
            // real zero or null.
            return ConvertResult<RT>(ret);
        }
    }
}
