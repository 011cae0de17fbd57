/*
 * Wraps a raw byte array, or the bytes of a text asset, in a LuaByteBuffer that covers the whole
 * array from offset 0, so Lua can receive it.
 */
using UnityEngine;
using ElteZo;
using LuaInterface;
using LuaFramework;
namespace GameFrameLua
{
	public static class ByteArrayUtils
	{
		public static LuaByteBuffer toByteBuffer(byte[] bytes)
		{
			LuaByteBuffer buff = default(LuaByteBuffer);
			buff.Set(bytes,0,bytes.Length);
			return buff;
		}
		public static LuaByteBuffer getLuaBytes(this TextAsset asset)
		{
			return toByteBuffer(asset.bytes);
		}
	}
}//namespace GameFrameLua
