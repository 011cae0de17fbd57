/*
 * Holds an event-args type for message events and a lazily created singleton that passes each
 * received Lua message table to the Lua function MsgManager.handleRecivedMsg.
 */
using System;
using UnityEngine;
using ElteZo;
using LuaFramework;
using LuaInterface;

namespace FennoDor
{
	public class EventMsgEventArgs : EventArgs
	{
		public int msgId{ get; set; }
		public byte subMsgId{ get; set; }
		public System.Object tMsgPakckage{ get; set; }

		int _msgId;
		byte _subMsgId;
		System.Object _tMsgPakckage;

		public EventMsgEventArgs(int messageID, byte subMessageID, System.Object package)
		{
			msgId = messageID;
			subMsgId = subMessageID;
			tMsgPakckage = package;
		}
	}

    public class MsgManager
    {
        static MsgManager _Instance = null;
        public static MsgManager Instance
        {
            get
            {
                // The instance is created on the first access of Instance.
                if (_Instance == null)
                {
                    _Instance = new MsgManager();
                }
                return _Instance;
            }
        }

        public void HandleRecivedPackage(LuaTable luaMsgPackage)
        {
            ULuaManager.instance.CallFunction("MsgManager.handleRecivedMsg", luaMsgPackage);
            // The C# reference is released right after the Lua handler returns, so C# code must
            // not use the table afterwards.
            luaMsgPackage.Dispose();
        }
    }
}
