/*
 * Reacts to connection state changes with automatic reconnects, listener notifications and a
 * fallback dialog. NotifyState routes errors to NotifyError, which retries through HandleReconnect
 * up to three times in a row. After that it shows a dialog whose confirm button asks Lua to
 * reconnect and whose cancel button quits. HandleReconnect sets IsReconnect before asking for a
 * new connection, so the next connected state resets the counter and notifies each IReconnection
 * listener. Reset, ReConnect and Clear manage the counter and the listener list between these
 * steps.
 */
using ElteZo;
using FennoDor.PopPanel;

namespace FennoDor.NetWork
{
    public class NetworkStateHandler : NetStateNotifyer
    {
        /// <summary>
        /// The count is incremented before the comparison, so errors 1 to 3 retry and the 4th opens
        /// the dialog.
        /// </summary>
        private readonly int MAX_RECONN_COUNT = 4;

        /// <summary>
        /// When false, an error closes the connection instead of retrying or showing a dialog.
        /// </summary>
        private bool _enableReconnect = true;

        /// <summary>
        /// Listeners are kept in registration order. AddListener ignores duplicates, and null
        /// entries are skipped when notifying.
        /// </summary>
        private System.Collections.Generic.List<IReconnection> listReconner = new System.Collections.Generic.List<IReconnection>();

        private ElteZo.Item.Dialog reconnectDialog;

        const string ID_TIPS_DIALOG = "NetworkStateHandler@reconnectDialog";


        /// <summary>
        /// Consecutive failed attempts, cleared by Reset, which also runs after a successful
        /// reconnect.
        /// </summary>
        private int ReconnectCount {get; set;}

        public bool EnableReconnect
        {
            get
            {
                return _enableReconnect;
            }
            set
            {
                _enableReconnect = value;
            }
        }

        public bool IsReconnect{ get; set;}

        public void AddListener(IReconnection listener)
        {
            if (!listReconner.Contains(listener))
            {
                listReconner.Add(listener);
            }
        }

        public void RemoveListener(IReconnection listener)
        {
            listReconner.Remove(listener);
        }

        public void RemoveAllListener()
        {
            listReconner.Clear();
        }

        public void NotifyReplayStart()
        {
            for (int i = 0; i < listReconner.Count; i++)
            {
                if (listReconner[i] != null)
                {
                    listReconner[i].NotifyReplayStart();
                }
            }
        }

        public void NotifyReplayLoginSuccess()
        {
            for (int i = 0; i < listReconner.Count; i++)
            {
                if (listReconner[i] != null)
                {
                    listReconner[i].NotifyReplayLoginSuc();
                }
            }
        }

        public void NotifyConnectSuc()
        {
            for (int i = 0; i < listReconner.Count; i++)
            {
                if (listReconner[i] != null)
                {
                    listReconner[i].NotifyConnectSuc();
                }
            }
        }

        public void Reset()
        {
            Diagnostic.Log("NetWorkState Reset");
            ReconnectCount = 0;
            IsReconnect = false;
        }

        public void HandleReconnect()
        {
            Diagnostic.Log("NetWorkState Reconnect");

            Waiting.NotifyShow(0.5f, 20f);

            // Any reconnect dialog still open is disposed before the new attempt starts.
            clearPopPanel();
            // Set before RequestConnect so that NotifyConnected handles the resulting connected
            // state as a reconnect.
            IsReconnect = true;
            NotifyReplayStart();
            Services.GetNetBehaviour().RequestConnect();
        }
		public void NotifyState(EConnectState state, object netObj)
        {
			// States other than EConnected and ERROR are ignored.
			switch(state)
			{
				case EConnectState.EConnected:
					NotifyConnected();
					break;
				case EConnectState.ERROR:
					NotifyError();
					break;
			}
		}

        private void NotifyError()
        {
            Diagnostic.Log("NetWorkState NotifyError EnableReconnect={0}, ReconnectCount={1}", EnableReconnect, ReconnectCount);

            bool notifyError = true;
            if(EnableReconnect)
            {
                // Trace: a count of 3 becomes 4, which is not below 4, so notifyError stays true
                // and the dialog opens.
                ReconnectCount ++;
                if (ReconnectCount < MAX_RECONN_COUNT)
                {
                    notifyError = false;
                    HandleReconnect();
                }
            }
            else
            {
                notifyError = false;
                Services.GetNetBehaviour().Close();
            }

            if (notifyError)
            {
                PopNetPanel();
            }
        }

        public void clearPopPanel()
        {
            ElteZo.Item.PopLayout reconnTips = SystemManager.GetInstance().PopManager.FindFirstPopLayoutByID(ID_TIPS_DIALOG);
            // The layout is disposed only once its prefab exists; a layout without a prefab object
            // is left alone.
            if(reconnTips != null && reconnTips.prefab_GameObject != null)
            {
                reconnTips.dispose();
            }
        }
		
        public bool hasPopPanel()
        {
            // Checks the last dialog created by PopNetPanel, so only one reconnect dialog is shown
            // at a time.
            return SystemManager.GetInstance().PopManager.HasPopPanel(reconnectDialog);
        }

        private void NotifyConnected()
        {
            // A first connection has IsReconnect false and notifies nobody. Only connections
            // started by HandleReconnect reach the listeners.
            if (IsReconnect)
            {
                Diagnostic.Log("NetWorkState NotifyConnected");

                Waiting.ForceDispose();
                Reset();

                NotifyConnectSuc();
            }
        }
		
        public void ReConnect()
        {			
            // Resetting first gives this attempt a fresh run of three automatic retries.
            Reset();
            HandleReconnect();
        }

        public void LuaReconnect()
        {
            // Passes the decision to the Lua function LoginController.HandleReconnect rather than
            // calling HandleReconnect directly.
            LuaUtil.CallFunc("LoginController", "HandleReconnect");
        }


        public void Clear()
        {
            Reset();
            RemoveAllListener();
        }

        public void Quit()
        {
            Waiting.ForceDispose();
            FrameApplication.Quit(20001);
        }

        public void PopNetPanel()
        {
            if (!hasPopPanel())
            {
                // Confirm calls LuaReconnect and cancel calls Quit. The last argument is the
                // tween-finished callback, which removes the waiting indicator.
                reconnectDialog = DialogUtils.ShowTxtDialog(
                        "网络异常，请确认重新连接！",
                        true,
                        LuaReconnect,
                        this.Quit,
                        true, false,
                        () =>
                        {
                            Waiting.ForceDispose();
                        });
                // The id lets clearPopPanel find this dialog again.
                reconnectDialog.id = ID_TIPS_DIALOG;
            }
        }
    }
}
