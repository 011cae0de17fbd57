-- Required by ULuaManager before the wraps bind. ReflectionRegister.DynamicRegister calls these two with the
-- static table of a class it registers at run time and the System.Type: its static members are then answered
-- through ReflectionRegister's ymlua_* functions.
local R = ReflectionRegister

local MEMBER_FIELD, MEMBER_METHOD, MEMBER_PROPERTY = 4, 8, 16 -- System.Reflection.MemberTypes

function tklua_dynamic_register(static_meta, type)
	setmetatable(static_meta, {
		__index = function(t, name)
			local kind, member = R.ymlua_getmemberInfo(type, name)
			if kind == MEMBER_METHOD then
				local f = function(...) return R.ymlua_callmethods(member, ...) end
				rawset(t, name, f)
				return f
			elseif kind == MEMBER_FIELD then
				return R.ymlua_call_field_getter(member, nil)
			elseif kind == MEMBER_PROPERTY then
				return R.ymlua_call_property_getter(member, nil)
			end
			return member
		end,
		__call = function(t, ...) return R.ymlua_callctor(type, ...) end,
	})
end

function tklua_dynamic_enum_register(static_meta, type)
	setmetatable(static_meta, {
		__index = function(t, name)
			local v = R.ymlua_getenum(type, name)
			rawset(t, name, v)
			return v
		end,
	})
end
