-- Called by C# (FennoDor.NetWork.NetworkStateHandler) when the player answers the network dialog with "reconnect"
-- after the automatic retries: HandleReconnect connects again through the state handler, with a full set of
-- automatic retries (MelteNoSystem.Reconnect would do nothing here: the handler is still in its reconnect).
-- Login (the logo stage's, when a game server is given) runs from an ElteZo.Timer callback every 0.2 s: it connects
-- to the server of the build's mode (MelteNoConfig's release server and port; the setting GAME_SERVER_HOST points
-- the socket at its host), says hello twice once connected and closes the socket once both answers came back.
require "MsgDecoder"
require "MsgManager"

LoginController = { HELLO = 1 }

function LoginController.HandleReconnect()
	MelteNo.MelteNoSystem.Instance:GetNetStateHandler():ReConnect()
end

function LoginController.Login(target)
	ReflectionRegister.ymlua_register(ReflectionRegister.ymlua_gettype("ElteZo.Timer"))
	MsgManager.handlers[LoginController.HELLO] = LoginController.OnHello
	LoginController.answers = 0
	local system, config, step = MelteNo.MelteNoSystem.Instance, ElteZo.FrameGameConfig.Instance, "connect"
	ElteZo.Timer.StartTimer(target, function(timer)
		if step == "connect" then
			system:StartSocketConnect(config.releaseSvr, config.releaseSvrPort, FramePlugins.GameEnvironment.OutGamePath .. "ipcache")
			step = "send"
		elseif step == "send" and system:IsConnected() then
			system:sendData(string.pack(">I4", LoginController.HELLO) .. "hello")
			system:sendData(string.pack(">I4", LoginController.HELLO) .. "hello again")
			step = "close"
		elseif step == "close" and LoginController.answers == 2 then
			system:CloseSocketConnect()
			ElteZo.Diagnostic.LuaLog("LoginController: socket closed")
			timer:StopTimer()
		end
	end, 0.2, true, false)
end

function LoginController.OnHello(msg)
	LoginController.answers = LoginController.answers + 1
	ElteZo.Diagnostic.LuaLog("LoginController: the game server answered " .. msg.body)
end

return LoginController
