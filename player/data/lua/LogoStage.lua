-- The first stage: LuaBaseStage makes it with LogoStage:new(stage), runs buildUI while the stage loads and Enter
-- once it is shown, which logs in to the game server when one is given (LoginController.Login).
local LogoStage = class("LogoStage")

function LogoStage:initialize(stage)
	self.stage = stage
end

function LogoStage:buildUI()
	ElteZo.Diagnostic.LuaLog("LogoStage.buildUI")
end

function LogoStage:Enter()
	ElteZo.Diagnostic.LuaLog("LogoStage.Enter")
	-- Only with a game server given (the player's --game-server sets GAME_SERVER_HOST): no address of the config is called.
	ReflectionRegister.ymlua_register(ReflectionRegister.ymlua_gettype("System.Environment"))
	if System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") then
		require("LoginController").Login(self.gameObject)
	end
end

return LogoStage
