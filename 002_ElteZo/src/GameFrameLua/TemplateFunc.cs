/*
 * Exposes a Lua function as an eight-argument delegate with a typed result. The constructor
 * registers Call as the delegate, and NewInstance creates fresh objects of the same closed type.
 * Call pushes all eight arguments in order, calls the function protected, reads one result and
 * converts it to RT.
 */
using UnityEngine;
using FennoDor;
using LuaInterface;
using ElteZo;
using LuaFramework;
namespace GameFrameLua
{
	public class TemplateFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT> : DynamicLuaDelegate
	{

		override public DynamicLuaDelegate NewInstance ()
		{
			return new TemplateFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT> ();
		}

		public TemplateFunc ()
		{
			this.InitParams<TKFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT>> (Call);
		}

		public RT Call (T1 param1, T2 param2, T3 param3, T4 param4, T5 param5, T6 param6, T7 param7, T8 param8)
		{
			this.func.BeginPCall ();
			this.func.Push (param1);
			this.func.Push (param2);
			this.func.Push (param3);
			this.func.Push (param4);
			this.func.Push (param5);
			this.func.Push (param6);
			this.func.Push (param7);
			this.func.Push (param8);   
			this.func.PCall ();
			object ret = this.func.CheckVariant ();
			this.func.EndPCall ();
			return DynamicLuaDelegate.ConvertResult<RT> (ret);
		}
	}
}//ns
