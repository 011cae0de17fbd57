/*
 * Resolves a host to an address and starts an asynchronous TCP connect, then finishes it in a
 * callback that starts the receive and send threads on a SocketConnection. ConnectServerImp and
 * ConnectedCallBack both run under SocketConnection.SyncLock and both check the shared stopConnect
 * flag, so a stop request is honoured whether it lands before or after BeginConnect. The new
 * TcpClient is stored on the SocketConnection before connecting. The callback then compares that
 * stored client with its own to spot an attempt that a newer one has replaced. On success the
 * connected address and port are recorded in IpPollManager; failures go to the listener's onError
 * and, while the thread is active, to ErrorHandle.
 */
using UnityEngine;

using System.Net;
using System.Net.Sockets;
namespace ElteZo
{
    public class ConnectorThread : ProxyThread
    {
		// region TCP
		public TcpClient TCP_Client;
        private string ip;
        private int port;

        /// <summary>
        /// Address handed to BeginConnect; the callback copies it into IpPollManager only after the
        /// connection succeeds.
        /// </summary>
        System.Net.IPAddress connecedIpAddress = null;

        ISocketStateListener StateListener;
        object connection;

        System.Action ErrorHandle;
        /// <summary>
        /// Read under SocketConnection.SyncLock in both methods. If it is set before the lock in
        /// ConnectServerImp, no client is created. If it is set after BeginConnect, the callback
        /// closes the client instead of calling EndConnect.
        /// </summary>
        public bool stopConnect = false;

        /// <summary>
        /// Only stores the arguments; run later passes them unchanged to ConnectServerImp.
        /// </summary>
        public ConnectorThread(string ip, int port, ISocketStateListener StateListener, object connection, System.Action ErrorHandle)
        {
            this.ip = ip;
            this.port = port;
            this.StateListener = StateListener;
            this.connection = connection;
            this.ErrorHandle = ErrorHandle;
        }
        public override void run()
        {
            ConnectServerImp(ip, port, StateListener, connection, ErrorHandle);
        }
        private void ConnectServerImp(string ip, int port, ISocketStateListener StateListener, object connection, System.Action ErrorHandle)
        {
            try
            {
                //使用域名获取IP地址
                System.Net.IPAddress ipAddress = System.Net.IPAddress.None;
                System.Net.Sockets.AddressFamily addressFamily = System.Net.Sockets.AddressFamily.InterNetwork;
                Diagnostic.Log("ConnectServerImp() ip:{0} port:{1}", ip, port);
                // A literal IP string comes back as that single address without a DNS query, so
                // the same path serves both host names and plain addresses.
                System.Net.IPAddress[] adds = System.Net.Dns.GetHostAddresses(ip);
                foreach (System.Net.IPAddress val in adds)
                    Diagnostic.Log("GetHostAdrress() src:{0} dest:{1} port:{2}", ip, val, port);
                // With no addresses, ipAddress stays IPAddress.None and the family stays IPv4.
                if (adds.Length > 0)
                {
                    ipAddress = adds[0];
                    // The socket family is taken from the first address because a TcpClient built
                    // for one family cannot connect to an address of the other; an IPv6-only
                    // result thus gets an IPv6 socket.
                    addressFamily = adds[0].AddressFamily;
                }
                // Holding the lock that ConnectedCallBack also takes keeps a stop request or a
                // newer connect from interleaving with client creation and BeginConnect.
                lock (SocketConnection.SyncLock)
                {
                    if (stopConnect)
                    {
                        Diagnostic.Log("ConnectServerImp stopConnect {0}", TagID);
                        return;
                    }
                    //////连接已经是ip，只需要端口
                    connecedIpAddress = ipAddress;
                    // If DNS resolution throws, this line is never reached, so TCP_Client is null
                    // or an older client when the catch blocks report to the listener.
                    this.TCP_Client = new TcpClient(addressFamily);
                    if (StateListener != null)
                        StateListener.onCreate(TCP_Client, "create TcpClient", TagID);
                    //给上下文赋值  异步过程可以拿到	
                    (connection as SocketConnection).TCP_Client = TCP_Client;
                    // The connection object travels as the async state; ConnectedCallBack reads it
                    // back through AsyncState.
                    TCP_Client.BeginConnect(ipAddress, port, new System.AsyncCallback(ConnectedCallBack), connection);
                    if (StateListener != null)
                        StateListener.onConnecting(TCP_Client, "BeginConnect", TagID);
                }
            }
            catch (System.ArgumentNullException e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "host为空:" + e.ToString(), TagID);
                // ErrorHandle fires only while the thread is active, so a thread already stopped
                // does not trigger error handling.
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }
            catch (System.Net.Sockets.SocketException e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "访问套接字时发生错误:" + e.ToString(), TagID);
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }
            catch (System.ObjectDisposedException e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "Socket 已关闭:" + e.ToString(), TagID);
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }
            catch (System.Security.SecurityException e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "调用方无权执行:" + e.ToString(), TagID);
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "端口号无效:" + e.ToString(), TagID);
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }
            catch (System.Exception e)
            {
                if (StateListener != null)
                    StateListener.onError(TCP_Client, "错误:" + e.ToString(), TagID);
                if (ErrorHandle != null && isActive)
                    ErrorHandle();
            }

        }

        /// <summary>
        /// Runs when the connect attempt completes, successfully or not, and takes the same lock as
        /// ConnectServerImp.
        /// </summary>
        private void ConnectedCallBack(System.IAsyncResult asyncresult)
        {
            lock (SocketConnection.SyncLock)
            {
                if (stopConnect)
                {
                    if (TCP_Client != null)
                    {
                        TCP_Client.Close();
                    }
                    Diagnostic.Log("ConnectedCallBack stopConnect {0}", TagID);
                    return;
                }
                SocketConnection connectContext = asyncresult.AsyncState as SocketConnection;
                // A different client on the context means a later attempt has replaced this one.
                // This client is closed and nothing is started or reported to the listener.
                if (connectContext != null && connectContext.TCP_Client != TCP_Client)
                {
                    TCP_Client.Close();
                    Diagnostic.Error("ConnectedCallBack connection.TCP_Client != this.TCP_Client:CurrSocketID {0},this.SocketID {1}",
                        connectContext.SocketID,
                        TagID);
                    return;
                }
                if (connectContext != null && connectContext.TCP_Client != null)
                {
                    // The tag ID is captured once so every listener call below reports the same
                    // ID, even after the threads start.
                    int currentTagId = connectContext.SocketID;

                    try
                    {
                        if (connectContext.TCP_Client != null)
                        {
                            // Disables Nagle's algorithm so small messages are sent at once
                            // instead of being held for coalescing.
                            connectContext.TCP_Client.NoDelay = true;
                        }
                        // EndConnect throws if the connect failed; the catch below then reports
                        // onError and closes the context.
                        connectContext.TCP_Client.EndConnect(asyncresult);
                        // On success the order is onConnected, receive thread, send thread, then
                        // onReady, so listeners see onReady only after both threads exist.
                        if (connectContext.IsConnected())
                        {
                            if (connectContext.StateListener != null)
                            {
                                //add:call的是最后建立的连接和最后创建的监听器
                                connectContext.StateListener.onConnected(connectContext.TCP_Client, "EndConnect", currentTagId);
                            }
                            //再创建连接监听器和连接线程
                            connectContext.StartReceiveThread();
                            if (connectContext.StateListener != null)
                                connectContext.StateListener.onStartReceiveThread(connectContext.TCP_Client, "StartReceiveThread", currentTagId);
                            connectContext.StartSendThread();
                            //为了保照用的是最新的socketid,所以使用 onStartSendThread 之后调用的SocketID
                            if (connectContext.StateListener != null)
                                connectContext.StateListener.onStartSenderThread(connectContext.TCP_Client, "StartSendThread", currentTagId);
                            //If the callback gets here, and if the TCP connection is not null then connection could be established, in otherwise the onError method will be call
                            if (connectContext.StateListener != null)
                                connectContext.StateListener.onReady(connectContext.TCP_Client, "Ready", currentTagId);
                            //判断连接成功，保存连接成功的ip和端口
                            if (connecedIpAddress != null)
                            {
                                // The stored port is this thread's own port. SetCurrConnectIpPort
                                // ignores an empty address string.
                                IpPollManager.Instance.SetCurrConnectIpPort(connecedIpAddress.ToString(), this.port);
                            }
                        }
                        else
                        {
                            if (connectContext.StateListener != null)
                            {
                                //add:call的是最后建立的连接和最后创建的监听器
                                connectContext.StateListener.onError(connectContext.TCP_Client, "IsConnected is false", currentTagId);
                            }
                            // A connection that completed but is not reported as connected is
                            // closed rather than left half open.
                            connectContext.Close();
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (connectContext.StateListener != null)
                        {
                            //add:call的是最后建立的连接和最后创建的监听器
                            connectContext.StateListener.onError(connectContext.TCP_Client, "Exception:" + e.ToString(), currentTagId);
                        }
                        connectContext.Close();
                    }
                }
            }
        }


    }


}
