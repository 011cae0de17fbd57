-- The application's Lua class: MelteNoSystem calls OnInit once every C# service exists and hands on focus and
-- pause; SystemManager calls ShowLogoPanel after the first stage, which shows the logo stage.
LuaApplication = class("LuaApplication")

function LuaApplication.OnInit()
	ElteZo.Diagnostic.LuaLog("LuaApplication.OnInit")
end

function LuaApplication.ShowLogoPanel()
	ElteZo.Diagnostic.LuaLog("LuaApplication.ShowLogoPanel")
	GameFrameLua.LuaGameSystem.Instance:ShowLuaStage("LogoStage", false)
end

function LuaApplication.OnApplicationFocus(hasFocus)
	ElteZo.Diagnostic.LuaLog("LuaApplication.OnApplicationFocus " .. tostring(hasFocus))
end

function LuaApplication.OnApplicationPause(pauseStatus)
	ElteZo.Diagnostic.LuaLog("LuaApplication.OnApplicationPause " .. tostring(pauseStatus))
end

return LuaApplication
