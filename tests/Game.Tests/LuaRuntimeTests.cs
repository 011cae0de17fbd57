using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The ToLua runtime on KeraLua, driven through the first commit's own wraps.
	/// </summary>
	public class LuaRuntimeTests : EngineTest
	{
		readonly LuaState lua;

		public LuaRuntimeTests()
		{
			new LuaFileUtils().AddSearchPath(Root);
			lua = new LuaState();
			lua.OpenLibs(LuaDLL.luaopen_protobuf_c);
			lua.LuaSetTop(0);
			lua.BeginModule(null);
			lua.BeginModule("UnityEngine");
			// the shape of a wrap that only registers its type: members come by reflection
			lua.BeginClass(typeof(UnityEngine.Object), typeof(System.Object)); lua.EndClass();
			lua.BeginClass(typeof(GameObject), typeof(UnityEngine.Object)); lua.EndClass();
			lua.BeginClass(typeof(Component), typeof(UnityEngine.Object)); lua.EndClass();
			lua.BeginClass(typeof(Transform), typeof(Component)); lua.EndClass();
			lua.EndModule();
			lua.BeginModule("MelteNo");
			MelteNo_TransformToolsWrap.Register(lua);
			lua.EndModule();
			lua.BeginModule("FramePlugins");
			lua.BeginModule("ScriptBinding");
			FramePlugins_ScriptBinding_DestroyListenerWrap.Register(lua);
			FramePlugins_ScriptBinding_ObjectArrayWrap.Register(lua);
			lua.EndModule();
			lua.EndModule();
			lua.BeginModule("LuaFramework");
			LuaFramework_LuaClassFuncWrap.Register(lua);
			lua.EndModule();
			lua.EndModule();
			lua.Start();
		}

		public override void Dispose()
		{
			lua.Dispose();
			LuaFileUtils.Instance.Dispose();
			base.Dispose();
		}

		[Fact]
		public void ScriptUsesWrappedClassesFieldsAndActions()
		{
			object[] rets = lua.DoString(@"
local go = UnityEngine.GameObject.New('hero')
go.name = 'hero2'
local target = UnityEngine.GameObject.New('target')
target.transform.localPosition = {x = 1, y = 2, z = 3}
MelteNo.TransformTools.SetLocalPos(go.transform, target.transform)
local arr = go:AddComponent(typeof(FramePlugins.ScriptBinding.ObjectArray))
arr.array = { target }
destroyed = 0
FramePlugins.ScriptBinding.DestroyListener.ListenerDestroy(go, function() destroyed = destroyed + 1 end)
UnityEngine.Object.Destroy(go)
return go.name, MelteNo.TransformTools.GetLocalZ(go.transform), arr.array[0].name, LuaFramework.LuaClassFunc.IntToEnum(2) == LuaFramework.LuaClassFunc.Awake
", "wraps.lua");
			Assert.Equal(new object[] { "hero2", 3.0, "target", true }, rets);
			Assert.Equal(0.0, lua["destroyed"]);
			Engine.Step();
			Assert.Equal(1.0, lua["destroyed"]);
		}

		[Fact]
		public void LuaErrorComesBackAsLuaExceptionNamingTheLine()
		{
			File.WriteAllText(Path.Combine(Root, "broken.lua"), "local t = {}\nreturn t.a.b\n");
			var e = Assert.Throws<LuaException>(() => lua.Require("broken"));
			Assert.StartsWith("broken.lua:2:", e.Message);
		}

		[Fact]
		public void CSharpExceptionInABoundCallIsALuaError()
		{
			object[] rets = lua.DoString(@"
local ok, msg = pcall(function() local x = MelteNo.TransformTools.GetLocalX(42); return x end)
return ok, msg", "bad.lua");
			Assert.Equal(false, rets[0]);
			Assert.StartsWith("bad.lua:2:", (string)rets[1]);
		}

		[Fact]
		public void LuaFunctionBecomesADelegate()
		{
			lua.DoString("function mul(a, b) return a * b end");
			LuaFunction mul = lua.GetFunction("mul");
			var f = (Func<int, int, int>)DelegateTraits<Func<int, int, int>>.Create(mul);
			Assert.Equal(42, f(6, 7));
			Assert.Equal(new object[] { 12.0 }, mul.Call(3, 4));
		}
	}
}
