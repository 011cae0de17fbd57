/*
 * Reads from a NetworkStream into a reused 10 KiB buffer while the thread is active and hands each
 * chunk to the listener's onReceive. A read that returns zero bytes, meaning the peer closed, is
 * treated like any read exception: it reports onError and calls ErrorHandle while still active,
 * then leaves the loop. The listener hears onStartReceiveThread first and onCloseReceiveThread on
 * exit. Because recBuf is overwritten by the next read, onReceive has to copy any bytes it keeps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;

namespace ElteZo
{
    public class ReceiverThread : ProxyThread
    {
        List<byte[]> receiveQueue = new List<byte[]>();
        NetworkStream networkStream;
        ISocketStateListener StateListener;
        ///add:当读取网络异常的时候向hostmanager发送异常消息
        public System.Action ErrorHandle;

        byte[] recBuf = new byte[1024 * 10];

        /// <summary>
        /// Sets the stream's read timeout in milliseconds and does nothing while no stream is set,
        /// which is why init assigns the stream before the timeout.
        /// </summary>
        public int TimeOut
        {
            set
            {
                if (this.networkStream!=null)
                {
                    networkStream.ReadTimeout = value;
                }
            }
        }

        public ReceiverThread()
        {
        }

        public void init(NetworkStream stream,ISocketStateListener listener, System.Action errorHandle,int time_out)
        {
            this.networkStream = stream;
            this.StateListener = listener;
            this.ErrorHandle = errorHandle;
            this.TimeOut = time_out;
        }

        public override void run()
        {
            if (StateListener != null)
                StateListener.onStartReceiveThread(networkStream, "接收线程启动", this.TagID);
            // With no stream the loop is skipped, but the close notification is still sent.
            if (networkStream != null)
            {
                while (isActive)
                {
                    int size = 0;
                    if (isActive)
                    {
                        try
                        {
                            size = networkStream.Read(recBuf, 0, recBuf.Length);
                            if (size == 0)
                            {
                                // Read returns 0 only when the remote side has closed, so this
                                // turns a clean close into the error path.
                                throw new System.IO.IOException("网络异常，读取数据失败。");
                            }
                        }
                        catch (System.Exception e)
                        {
                            if (StateListener != null && isActive)
                                StateListener.onError(networkStream, "接收数据异常:" + e.ToString(), this.TagID);
                            ///add:当读取网络异常的时候向hostmanager发送异常消息
                            if (ErrorHandle != null && isActive)
                                ErrorHandle();
                            //out of run
                            break;
                        }
                    }
                    if (size > 0 && StateListener != null && isActive)
                        StateListener.onReceive(recBuf, 0, size, this.TagID);
                    if (isActive && size == 0)
                        Thread.Sleep(100);
                }
            }
            if (StateListener != null)
            {
                StateListener.onCloseReceiveThread(networkStream, "接收线程关闭", this.TagID);
            }
            Diagnostic.Warn("ReceiverThread exit threadid={0}, TagID={1}", this.ThreadID,this.TagID);
        }

    }
}
