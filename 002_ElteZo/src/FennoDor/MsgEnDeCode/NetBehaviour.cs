/*
 * Plugs MsgDecoder into the network component and routes each decoded Lua table to MsgManager.
 */
using UnityEngine;
using ElteZo;

using LuaFramework;
using LuaInterface;

namespace FennoDor.MsgEnDeCode
{
	public class NetBehaviour : YMNetwork
    {
        override public Decoder CreateDecoder()
        {
            return new MsgDecoder();
        }

		override public void ExcuteMsg(object pack)
		{
            // A null pack is skipped. MsgDecoder leaves msg null for packages it could not decode.
            if(pack != null)
            {
                FennoDor.MsgManager.Instance.HandleRecivedPackage((LuaInterface.LuaTable)pack);
            }
		}
	}
}
