/*
 * Turns a number packing RRGGBBAA into a Color with red in the top byte. For example, 0xFF000080
 * gives red 255, green 0, blue 0 and alpha 128.
 */
using UnityEngine;
using ElteZo;
using LuaInterface;
using LuaFramework;
namespace GameFrameLua
{
	public static class ColorUtils
	{
		public static Color colorFromRGBA(double rgbaVal)
		{
			uint val = (uint)rgbaVal;
			return new Color32((byte)(val>>24 & 0xFF),(byte)(val>>16 & 0xFF),(byte)(val>>8 & 0xFF),(byte)(val & 0xFF));
		}
	}
}//namespace GameFrameLua
