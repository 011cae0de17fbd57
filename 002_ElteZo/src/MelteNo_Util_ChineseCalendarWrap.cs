/*
 * Exposes the ChineseCalendar class to Lua scripts through the ToLua binding layer. Register
 * declares the Lua-visible members between BeginClass and EndClass, and each one is tied to a
 * static callback here. Each callback reads its arguments from the Lua stack, calls the matching
 * C# constructor, method or property, and pushes the result back. It returns the number of values
 * pushed, and any C# exception is turned into a Lua error. Most properties are read-only; Date is
 * the only one with a setter.
 */
using System;
using LuaInterface;

public class MelteNo_Util_ChineseCalendarWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches ChineseCalendar. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass so the entries land in this class's
	/// table and not some other one.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers the type with System.Object as its base, so the Lua side of the class inherits
		// from the plain object binding.
		L.BeginClass(typeof(MelteNo.Util.ChineseCalendar), typeof(System.Object));
		L.RegFunction("NextDay", NextDay);
		L.RegFunction("PervDay", PervDay);
		// The constructor is exposed to Lua under the name "New", so scripts write
		// ChineseCalendar.New(y, m, d) rather than calling the type directly.
		L.RegFunction("New", _CreateMelteNo_Util_ChineseCalendar);
		// Uses ToLua's shared ToString handler, so tostring(cal) in Lua shows the C# object's
		// ToString result.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes the field read-only from Lua. Every RegVar from here on passes null
		// except Date.
		L.RegVar("ChineseCalendarHoliday", get_ChineseCalendarHoliday, null);
		L.RegVar("WeekDayHoliday", get_WeekDayHoliday, null);
		L.RegVar("DateHoliday", get_DateHoliday, null);
		// Date is the only member that passes both a getter and a setter, so Lua code can assign
		// cal.Date as well as read it.
		L.RegVar("Date", get_Date, set_Date);
		L.RegVar("WeekDay", get_WeekDay, null);
		L.RegVar("WeekDayStr", get_WeekDayStr, null);
		L.RegVar("DateString", get_DateString, null);
		L.RegVar("IsLeapYear", get_IsLeapYear, null);
		L.RegVar("ChineseConstellation", get_ChineseConstellation, null);
		L.RegVar("ChineseHour", get_ChineseHour, null);
		L.RegVar("IsChineseLeapMonth", get_IsChineseLeapMonth, null);
		L.RegVar("IsChineseLeapYear", get_IsChineseLeapYear, null);
		L.RegVar("ChineseDay", get_ChineseDay, null);
		L.RegVar("ChineseDayString", get_ChineseDayString, null);
		L.RegVar("ChineseMonth", get_ChineseMonth, null);
		L.RegVar("ChineseMonthString", get_ChineseMonthString, null);
		L.RegVar("ChineseYear", get_ChineseYear, null);
		L.RegVar("ChineseYearString", get_ChineseYearString, null);
		L.RegVar("ChineseDateString", get_ChineseDateString, null);
		L.RegVar("ChineseTwentyFourDay", get_ChineseTwentyFourDay, null);
		L.RegVar("ChineseTwentyFourPrevDay", get_ChineseTwentyFourPrevDay, null);
		L.RegVar("ChineseTwentyFourNextDay", get_ChineseTwentyFourNextDay, null);
		L.RegVar("Constellation", get_Constellation, null);
		L.RegVar("Animal", get_Animal, null);
		L.RegVar("AnimalString", get_AnimalString, null);
		L.RegVar("GanZhiYearString", get_GanZhiYearString, null);
		L.RegVar("GanZhiMonthString", get_GanZhiMonthString, null);
		L.RegVar("GanZhiDayString", get_GanZhiDayString, null);
		L.RegVar("GanZhiDateString", get_GanZhiDateString, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMelteNo_Util_ChineseCalendar(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, which is the only thing used to
			// choose an overload here.
			int count = LuaDLL.lua_gettop(L);

			// Only the three-number form is bound. Any other count, including zero, falls to the
			// error branch.
			if (count == 3)
			{
				// luaL_checknumber raises a Lua error for a non-number. The double is then cast to
				// int, which truncates toward zero, so a Lua value of 2024.9 becomes 2024.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				MelteNo.Util.ChineseCalendar obj = new MelteNo.Util.ChineseCalendar(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message rather than returning nil, so a wrong
				// argument count stops the calling script.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MelteNo.Util.ChineseCalendar.New");
			}
		}
		catch (Exception e)
		{
			// Any exception thrown by the ChineseCalendar constructor, such as one for an invalid
			// date, is turned into a Lua error here. This keeps managed exceptions from crossing
			// back into native Lua code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NextDay(IntPtr L)
	{
		try
		{
			// Requires exactly one stack value, the receiver. Calling it with a dot and no self,
			// or with extra arguments, raises an error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that index 1 really is a ChineseCalendar and raises a type
			// error otherwise, before NextDay is called.
			MelteNo.Util.ChineseCalendar obj = (MelteNo.Util.ChineseCalendar)ToLua.CheckObject<MelteNo.Util.ChineseCalendar>(L, 1);
			MelteNo.Util.ChineseCalendar o = obj.NextDay();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PervDay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MelteNo.Util.ChineseCalendar obj = (MelteNo.Util.ChineseCalendar)ToLua.CheckObject<MelteNo.Util.ChineseCalendar>(L, 1);
			MelteNo.Util.ChineseCalendar o = obj.PervDay();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseCalendarHoliday(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever receiver was read, or
		// null if reading failed, to the error handler.
		object o = null;

		try
		{
			// ToObject does no type check here. If index 1 is nil, the cast on the next line is
			// reached with null.
			o = ToLua.ToObject(L, 1);
			// If o is null, reading the property throws NullReferenceException, and the catch
			// below reports it with the "attempt to index ... on a nil value" text.
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseCalendarHoliday;
			// The string goes onto the Lua stack through lua_pushstring; the property's value is
			// not checked before the push.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseCalendarHoliday on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeekDayHoliday(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).WeekDayHoliday;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeekDayHoliday on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DateHoliday(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).DateHoliday;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DateHoliday on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Date(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.DateTime ret = ((MelteNo.Util.ChineseCalendar)o).Date;
			ToLua.PushValue<System.DateTime>(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Date on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeekDay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.DayOfWeek ret = ((MelteNo.Util.ChineseCalendar)o).WeekDay;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeekDay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeekDayStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).WeekDayStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeekDayStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DateString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).DateString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DateString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLeapYear(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Util.ChineseCalendar)o).IsLeapYear;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLeapYear on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseConstellation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseConstellation;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseConstellation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseHour(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseHour;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseHour on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsChineseLeapMonth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Util.ChineseCalendar)o).IsChineseLeapMonth;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsChineseLeapMonth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsChineseLeapYear(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Util.ChineseCalendar)o).IsChineseLeapYear;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsChineseLeapYear on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseDay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((MelteNo.Util.ChineseCalendar)o).ChineseDay;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseDay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseDayString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseDayString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseDayString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseMonth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((MelteNo.Util.ChineseCalendar)o).ChineseMonth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseMonth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseMonthString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseMonthString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseMonthString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseYear(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((MelteNo.Util.ChineseCalendar)o).ChineseYear;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseYear on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseYearString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseYearString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseYearString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseDateString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseDateString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseDateString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseTwentyFourDay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseTwentyFourDay;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseTwentyFourDay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseTwentyFourPrevDay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseTwentyFourPrevDay;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseTwentyFourPrevDay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChineseTwentyFourNextDay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).ChineseTwentyFourNextDay;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChineseTwentyFourNextDay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Constellation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).Constellation;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Constellation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Animal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((MelteNo.Util.ChineseCalendar)o).Animal;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Animal on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AnimalString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).AnimalString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimalString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GanZhiYearString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).GanZhiYearString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GanZhiYearString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GanZhiMonthString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).GanZhiMonthString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GanZhiMonthString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GanZhiDayString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).GanZhiDayString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GanZhiDayString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GanZhiDateString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((MelteNo.Util.ChineseCalendar)o).GanZhiDateString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GanZhiDateString on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Date(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Unlike the getters, the cast result is kept in obj. A null receiver still ends in a
			// NullReferenceException, thrown at the assignment below.
			MelteNo.Util.ChineseCalendar obj = (MelteNo.Util.ChineseCalendar)o;
			// StackTraits<DateTime>.Check reads index 2 as a DateTime and throws if the value has
			// another type. That exception goes to the same catch, which reports it with the
			// nil-index message.
			System.DateTime arg0 = StackTraits<System.DateTime>.Check(L, 2);
			obj.Date = arg0;
			// Returns 0 because an assignment leaves no result on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			// The same nil-index message as get_Date is used. A failed setter and a failed getter
			// therefore report the same text, and only the exception object passed with it tells
			// them apart.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Date on a nil value");
		}
	}
}
