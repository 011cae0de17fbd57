-- Required by ULuaManager after lua.Start. It keeps load_behaviour_class and load_middleclass_class, and gives
-- the scripts `class`, the plain form of the class helper the game's Lua classes are made with.

-- A class table; Class:new(...) makes an instance whose methods come from the class, then calls its initialize.
function class(name)
	local cls = { name = name }
	cls.__index = cls
	cls.new = function(self, ...)
		local o = setmetatable({}, self)
		if o.initialize then o:initialize(...) end
		return o
	end
	return cls
end

-- The class table of a script that returns one (LuaApplication, the stages); nil, with the message logged, when
-- the script is missing or fails.
function load_middleclass_class(className)
	local ok, cls = pcall(require, className)
	if not ok then
		ElteZo.Diagnostic.LuaError(tostring(cls))
		return nil
	end
	return cls
end

-- Returns true, the class table and its instance metatable; or false, an error code and the message.
function load_behaviour_class(className)
	local ok, cls = pcall(require, className)
	if not ok then return false, -1, tostring(cls) end
	if type(cls) ~= "table" then return false, -3, className .. " returns no class table" end
	return true, cls, cls
end
