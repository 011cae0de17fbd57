/*
 * Bridges Lua coroutines and C# iterators. Wrap runs a Lua function as a coroutine through Lua's
 * own coroutine.create and coroutine.resume, yields each value it resumes with until that value is
 * the YieldFinished sentinel, and turns Lua errors into LuaException. Execute drives an iterator
 * to the end in one call, descending into nested iterators, and AppendCallback runs a callback
 * after an iterator. The Lua functions are cached in static fields and fetched again when the
 * cached state is no longer valid.
 */
using System;
using System.Collections;
using LuaInterface;
using LuaFramework;
using UnityEngine;
using ElteZo;

namespace GameFrameLua
{
    public class LuaEnumerator
    {
        private string name;

        /// <summary>
        /// Compared by reference in Wrap; when the coroutine resumes with this object, the loop
        /// ends.
        /// </summary>
        public static readonly LuaEnumerator YieldFinished = new LuaEnumerator("YieldFinished");

        private static LuaFunction _luaResume;
        private static LuaFunction _luaCreate;
		private static LuaFunction _luaError;
        private LuaEnumerator(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        private static void checkFunctions()
        {
            // All three functions are fetched again together, but only _luaResume's state is
            // checked.
            if (_luaResume == null || !ULuaManager.instance.CheckLuaStateValid(_luaResume.GetLuaState()))
            {
                _luaResume = ULuaManager.instance.GetState().GetFunction("coroutine.resume", true);
                _luaCreate = ULuaManager.instance.GetState().GetFunction("coroutine.create", true);
				_luaError = ULuaManager.instance.GetState().GetFunction("error",true);
            }
        }

        public static void Execute(IEnumerator enumerator)
        {
            while (enumerator != null && enumerator.MoveNext())
            {
                // Only IEnumerator values are descended into; any other yielded value, null
                // included, is passed over without waiting.
                IEnumerator inner = enumerator.Current as IEnumerator;
                if (inner != null)
                {
                    LuaEnumerator.Execute(inner);
                }
            }
        }

        public static void printStack()
        {
        }

        public static IEnumerator AppendCallback(IEnumerator enumerator, Action callback)
        {
            // The inner enumerator is handed to the driver, and the callback runs when the driver
            // resumes this iterator.
            yield return enumerator;
            if (callback != null) callback();
        }

        public static IEnumerator Wrap(LuaFunction threadFunc, String name)
        {
            checkFunctions();
            _luaCreate.BeginPCall();
            _luaCreate.Push(threadFunc);
            _luaCreate.PCall();
            LuaThread thread = _luaCreate.CheckLuaThread();
            _luaCreate.EndPCall();
            // The thread reference is disposed when the loop ends, when an error is thrown, or
            // when the consumer disposes this iterator early.
            using (thread)
            {
                _luaResume.BeginPCall();
                _luaResume.Push(thread);
                _luaResume.PCall();

                // A false first result means the coroutine raised an error; the message is read
                // before EndPCall, passed to Lua's error, and then thrown.
                if (!_luaResume.CheckBoolean())
                {
                    string ret = _luaResume.CheckString();
                    _luaResume.EndPCall();
                    _luaError.CallEx1(ret);
                    throw new LuaException(ret);
                }

                object ret2 = _luaResume.CheckVariant();
                _luaResume.EndPCall();

                // Each yielded value goes out to the driver, and the thread is resumed only on the
                // next MoveNext.
                while (ret2 != LuaEnumerator.YieldFinished)
                {
                    yield return ret2;
                    _luaResume.BeginPCall();
                    _luaResume.Push(thread);
                    _luaResume.PCall();
                    bool ok = _luaResume.CheckBoolean();
                    ret2 = _luaResume.CheckVariant();

                    if (!ok)
                    {
						_luaResume.EndPCall();
                        _luaError.CallEx1(ret2);
                        throw new LuaException("resume error:" + ret2);
                    }
                    _luaResume.EndPCall();
                }
            }
        }
    }
}//namespace 
