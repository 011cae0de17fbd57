-- Called by C# (FennoDor.NetWork.NetworkStateHandler) when the player answers the network dialog with "reconnect"
-- after the automatic retries: HandleReconnect connects again, with a full set of automatic retries.
LoginController = {}

function LoginController.HandleReconnect()
	MelteNo.MelteNoSystem.Instance:Reconnect()
end

return LoginController
