-- Called by C# (FennoDor.MsgEnDeCode.MsgDecoder) on the main thread with each package that the game server sent:
-- decodePackage(buffer, size) returns the message id and the message table. A package is its message id (4 bytes,
-- big-endian) followed by the message body.
MsgDecoder = {}

function MsgDecoder.decodePackage(buffer, size)
	if size < 4 then return nil end
	local id = string.unpack(">I4", buffer)
	return id, { id = id, body = string.sub(buffer, 5, size) }
end

return MsgDecoder
