/*
 * Connection states, from not connected through connecting to connected, plus error and exit.
 */
using UnityEngine;
using ProtoBuf;


namespace ElteZo
{
    public enum EConnectState
    {
        ENotConnected,
        EToConnect,
        EConnecting,
        EConnected,
        ERROR,
        Exit,
    }
}
