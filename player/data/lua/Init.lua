-- The start script (LuaRuntimeConfig.StartMainLua): ULuaManager calls the function it returns.
return function()
	ElteZo.Diagnostic.LuaLog("Init")
end
