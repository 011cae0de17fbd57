/*
 * Reconnection hooks for replay start, connection success and replay login success, plus clearing
 * state.
 */
using UnityEngine;

namespace ElteZo
{
    public interface IReconnection
    {

        void NotifyReplayStart();

        void NotifyConnectSuc();

        void NotifyReplayLoginSuc();

        void Clear();
    }
}
