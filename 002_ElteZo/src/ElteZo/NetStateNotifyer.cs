/*
 * Reports a connection state change together with the network object it concerns.
 */
using UnityEngine;

namespace ElteZo
{
    public interface NetStateNotifyer
    {
       

        void NotifyState(EConnectState state, object netObj);
    }
}
