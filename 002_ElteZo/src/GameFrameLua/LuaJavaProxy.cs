/*
 * Implements a Java interface on Android by forwarding every call to one Lua function. That
 * function receives the method name followed by the call's arguments, and its result is returned
 * as an AndroidJavaObject.
 */
using UnityEngine;
using LuaInterface;
using ElteZo;
namespace GameFrameLua
{
	public class LuaJavaProxy : AndroidJavaProxy
	{	
		LuaFunction invokFunc;
		public LuaJavaProxy(string javaInterface,LuaFunction invokFunc):base(javaInterface)
		{
			this.invokFunc = invokFunc;
		}
		
		public override AndroidJavaObject Invoke (string methodName, object[] args)
		{
			invokFunc.BeginPCall();
			invokFunc.Push(methodName);
			invokFunc.PushArgs(args);
			invokFunc.PCall();
			AndroidJavaObject ret = (AndroidJavaObject)invokFunc.CheckObject(typeof(AndroidJavaObject));
			invokFunc.EndPCall();
			return ret;
		}
	}
}//namespace GameFrameLua
