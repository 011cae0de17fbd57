/*
 * Adapts a Lua table to IReconnection so that reconnect events reach Lua code. The constructor
 * looks up three functions by name on the table and keeps them. Each Notify method calls its
 * function with the table as the first argument, the self parameter of a Lua method. A missing
 * function, or a null table, turns the matching Notify into a no-op. Clear disposes all
 * references, so later calls also do nothing.
 */
using UnityEngine;
using ElteZo;

using LuaInterface;
using UnityEngine.Profiling;

namespace FennoDor.NetWork
{
    public class LuaReconnectionProxy : IReconnection
    {
        private string _name = null;

        LuaTable table{get;set;}
        LuaFunction notifyReplayStart{get;set;}
        LuaFunction notifyConnectSuc{get;set;}
        LuaFunction notifyReplayLoginSuc{get;set;}

        public string Name
        {
            get { return _name;}
        }

        /// <summary>
        /// name is only stored for the Name property and may be left null.
        /// </summary>
        public LuaReconnectionProxy(LuaTable tTable, string name = null)
        {
            if(tTable != null)
            {
                table = tTable;
                notifyReplayStart = table.GetLuaFunction("NotifyReplayStart");
                notifyConnectSuc = table.GetLuaFunction("NotifyConnectSuc");
                notifyReplayLoginSuc = table.GetLuaFunction("NotifyReplayLoginSuc");
            }

            _name = name;
        }
        /// <summary>
        /// Each function reference is released and nulled before the table, so afterwards the proxy
        /// holds no Lua references and every Notify call does nothing.
        /// </summary>
        public void Clear()
        {
            if(notifyReplayStart != null)
            {
                notifyReplayStart.Dispose();
                notifyReplayStart = null;
            }
            if(notifyConnectSuc != null)
            {
                notifyConnectSuc.Dispose();
                notifyConnectSuc = null;
            }
            if(notifyReplayLoginSuc != null)
            {
                notifyReplayLoginSuc.Dispose();
                notifyReplayLoginSuc = null;
            }
            if(table != null)
            {
                table.Dispose();
                table = null;
            }            
        }

        public void NotifyReplayStart()
        {
            if (notifyReplayStart != null)
            {
                notifyReplayStart.Call(table);
            }
        }

        public void NotifyConnectSuc()
        {
            if (notifyConnectSuc != null)
            {
                notifyConnectSuc.Call(table);
            }
        }

        public void NotifyReplayLoginSuc()
        {
            if (notifyReplayLoginSuc != null)
            {
                notifyReplayLoginSuc.Call(table);
            }
        }

    }
}
