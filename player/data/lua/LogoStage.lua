-- The first stage: LuaBaseStage makes it with LogoStage:new(stage), runs buildUI while the stage loads and Enter
-- once it is shown.
local LogoStage = class("LogoStage")

function LogoStage:initialize(stage)
	self.stage = stage
end

function LogoStage:buildUI()
	ElteZo.Diagnostic.LuaLog("LogoStage.buildUI")
end

function LogoStage:Enter()
	ElteZo.Diagnostic.LuaLog("LogoStage.Enter")
end

return LogoStage
