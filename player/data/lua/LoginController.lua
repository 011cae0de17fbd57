-- Called by C# (FennoDor.NetWork.NetworkStateHandler) when the player answers the network dialog with "reconnect"
-- after the automatic retries: HandleReconnect connects again through the state handler, with a full set of
-- automatic retries (MelteNoSystem.Reconnect would do nothing here: the handler is still in its reconnect).
LoginController = {}

function LoginController.HandleReconnect()
	MelteNo.MelteNoSystem.Instance:GetNetStateHandler():ReConnect()
end

return LoginController
