-- Called by C# (FennoDor.MsgManager) with each decoded message: handleRecivedMsg hands it to the handler that the
-- game's scripts put in MsgManager.handlers under its message id.
MsgManager = { handlers = {} }

function MsgManager.handleRecivedMsg(msg)
	local handler = MsgManager.handlers[msg.id]
	if handler then
		handler(msg)
	else
		ElteZo.Diagnostic.LuaLog("MsgManager: no handler for message " .. tostring(msg.id))
	end
end

return MsgManager
