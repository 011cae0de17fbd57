/*
 * Runs one TCP connection through three worker objects: a connector started by ConnectServer, and
 * a sender and receiver that Init creates and that start once TCP_Client is set. Each
 * ConnectServer call takes a fresh SocketID from a static counter and starts a timer, which
 * reports a timeout error to the state listener if the client is still not connected. Close is
 * handed to every worker as its shutdown callback. It tears down the timer, the workers and the
 * client under the static SyncLock, then reports onClose and resets SocketID to 0. Init must run
 * before either Start method, because both use the sender or receiver without a null check.
 */
#define DEBUG_LEVEL_LOG

using System;
using System.Net.Sockets;
using System.Diagnostics;
namespace ElteZo
{
    /// <summary>
    /// 用作移动服务器的socket连接
    /// </summary>
    public class SocketConnection
    {
        // 静态变量
        private static int IDCounter = 0;
        /// <summary>
        /// Static, so IsConnected and Close on every SocketConnection instance serialize against
        /// each other, not just per connection.
        /// </summary>
        public static UnityEngine.Object SyncLock = new UnityEngine.Object();

        private Timer connectTimer;   //连接计时器
        public int SocketID { get; private set; }
        public TcpClient TCP_Client { get; set; } //tcp 连接
        public ConnectorThread Connector_Thread { get; private set; } //连接线程
        public ReceiverThread Receiver_Thread { get; private set; }  //接受数据线程
        public SenderThread Sender_Thread { get; private set; }  // 发送线程
        public ISocketStateListener StateListener { get; set; } // 连接状态监听
        /// <summary>
        /// Receive timeout passed to the receiver when it starts; it is 30000 unless
        /// SetReceiveTimeOut changed it.
        /// </summary>
        private int recv_time_out = 30000;
        // 构造函数
        public SocketConnection()
        {

        }

        /// <summary>
        /// 初始化连接
        /// </summary>
        public void Init()
        {
            Sender_Thread = new SenderThread();
            Receiver_Thread = new ReceiverThread();
        }

        /// <summary>
        /// 是否连接中
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            lock (SyncLock)
            {
                // TcpClient.Connected reflects the state as of the last socket operation, so a
                // dropped peer may still read as connected until a send or receive fails.
                if (TCP_Client != null)
                {
                    if (TCP_Client.Connected)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void ConnectServer(string ip, int port, int timeout, ISocketStateListener socketStateListener)
        {
            // IDs run 1, 2, 3 and so on across all instances; callbacks carry this ID, so a
            // listener can tell reports from an earlier connection apart.
            SocketID = ++IDCounter;
            StateListener = socketStateListener;

            // Close stops this timer; if it fires first, the callback only reports an error and
            // does not close the connection itself.
            connectTimer = Timer.StartTimer(SystemManager.GetInstance().gameObject, onConnectTimeoutCallback, timeout, false, false);


            // Async Connect
            Connector_Thread = new ConnectorThread(ip, port, StateListener, this, Close);
            Connector_Thread.TagID = SocketID;
            Connector_Thread.TagName = "Connector_Thread[SocketID:" + SocketID + "]";
            Connector_Thread.start();
        }

        private void onConnectTimeoutCallback(object sender, System.EventArgs e)
        {
            if (!IsConnected())
            {
                Diagnostic.Warn("onConnectTimeoutCallback:Time Out");
                if (StateListener != null)
                {
                    StateListener.onError(TCP_Client, "Connected timeOut", SocketID);
                }
            }
        }

        /// <summary>
        /// 启动发送线程
        /// </summary>
        public void StartSendThread()
        {
            if (TCP_Client == null)
            {
                return;
            }
            Sender_Thread.TagID = SocketID;
            Sender_Thread.TagName = "Sender_Thread[SocketID:" + SocketID + "]";
            // TcpClient.GetStream throws when the client is not connected, so this has to follow a
            // successful connect.
            Sender_Thread.init(TCP_Client.GetStream(), StateListener, Close);
            Sender_Thread.start();
        }

        /// <summary>
        /// 启动接收线程
        /// </summary>
        public void StartReceiveThread()
        {
            if (TCP_Client == null)
            {
                return;
            }
            Receiver_Thread.TagID = SocketID;
            Receiver_Thread.TagName = "Receiver_Thread[SocketID:" + SocketID + "]";
            Receiver_Thread.init(TCP_Client.GetStream(), StateListener, Close, recv_time_out);
            Receiver_Thread.start();
        }

        public void SetReceiveTimeOut(int time_out)
        {
            recv_time_out = time_out;
            // Before Init no receiver exists, so the value is only stored and applied when
            // StartReceiveThread runs.
            if (Receiver_Thread != null)
            {
                Receiver_Thread.TimeOut = recv_time_out;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            lock (SyncLock)
            {
                if (Connector_Thread != null)
                {
                    Connector_Thread.stopConnect = true;
                }
                // Logs every frame of the current call stack, so each close shows which path
                // requested it.
                StackTrace st = new StackTrace();
                StackFrame[] frames = st.GetFrames();
                for (int i = 0; i < frames.Length; i++)
                {
                    System.Reflection.MethodBase sf = (System.Reflection.MethodBase)frames[i].GetMethod();
                    Diagnostic.Log("[CALL STACK][{0}]: {1}.{2}", i, sf.DeclaringType.FullName, sf.Name);
                }

                try
                {
                    // 关闭计时器
                    if (connectTimer != null)
                    {
                        connectTimer.StopTimer();
                        connectTimer = null;
                    }

                    // 关闭连接线程
                    if (Connector_Thread != null)
                    {
                        Connector_Thread.notify();
                        Connector_Thread.stop();
                    }

                    // 关闭接收线程
                    if (Receiver_Thread != null)
                    {
                        Receiver_Thread.notify();
                        Receiver_Thread.stop();
                    }

                    // 关闭发送线程
                    if (Sender_Thread != null)
                    {
                        // The sender is cleared, then woken with notify, then stopped; the
                        // connector and receiver get only notify and stop.
                        Sender_Thread.clear();
                        Sender_Thread.notify();
                        Sender_Thread.stop();
                    }

                    // 关闭连接
                    try
                    {
                        if (TCP_Client != null)
                        {
                            if (TCP_Client.Connected)
                            {
                                TCP_Client.GetStream().Close();
                            }
                            TCP_Client.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Error("Close TCP_Client: " + e.ToString());
                    }

                    if (StateListener != null)
                    {
                        // Runs while TCP_Client is still set and before SocketID is zeroed, so the
                        // listener receives the closing connection's client and ID.
                        StateListener.onClose(TCP_Client, "关闭连接", SocketID);
                    }
                    SocketID = 0;
                }
                catch (Exception e)
                {
                    Diagnostic.Error("Close SocketConnection: " + e.ToString());
                }
                // Sits outside the try, so the client reference is dropped even if a shutdown step
                // threw; IsConnected then returns false.
                TCP_Client = null;
            }
        }
    }
}
