/*
 * Queues outgoing byte arrays from any thread and writes them to a NetworkStream on this thread.
 * send appends under a lock on the queue and calls notify. run takes one item at a time under the
 * same lock and writes it. When the queue is empty, run waits up to 15 ms for more items before
 * flushing, then waits until notified again. A write failure reports onError and calls ErrorHandle
 * while the thread is active, then ends the thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace ElteZo
{
    public class SenderThread : ProxyThread
    {
        List<byte[]> sendQueue = new List<byte[]>();
        NetworkStream networkStream;

        ISocketStateListener StateListener;

        public System.Action ErrorHandle;

        public SenderThread()
        {
        }

        public void init(NetworkStream stream, ISocketStateListener listener, System.Action errorHandle)
        {
            this.networkStream = stream;
            this.StateListener = listener;
            this.ErrorHandle = errorHandle;
        }

        //发送线程使用
        public void send(byte[] data)
        {
            // The lock is needed because callers add on their own threads while run removes on
            // this one.
            lock (sendQueue)
            {
                sendQueue.Add(data);
            }
            this.notify();
        }

        /// <summary>
        /// Drops every item that has not yet been taken for writing; an item already taken is still
        /// written.
        /// </summary>
        public void clear()
        {
            lock (sendQueue)
            {
                sendQueue.Clear();
            }
        }

        public override void run()
        {
            if (StateListener != null)
                StateListener.onStartSenderThread(networkStream, "发送线程启动", this.TagID);
            if (networkStream != null)
            {
                while (isActive)
                {
                    // This count is read without the lock only as a hint; the item is taken under
                    // the lock below.
                    if (isActive && sendQueue.Count > 0)
                    {
                        try
                        {
                            byte[] data = null;
                            bool taken = false;
                            lock (sendQueue)
                            {
                                if (sendQueue.Count > 0)
                                {
                                    data = sendQueue[0];
                                    sendQueue.RemoveAt(0);
                                    taken = true;
                                }
                            }
                            // Nothing is taken when clear emptied the queue between the check and
                            // the lock.
                            if (!taken)
                                continue;
                            if (StateListener != null)
                                StateListener.onSend(data, 0, data.Length, this.TagID);
                            networkStream.Write(data, 0, data.Length);
                            if (sendQueue.Count == 0)
                            {
                                // The 15 ms pause lets messages that arrive shortly after be
                                // written before one Flush. If send wakes the thread early, the
                                // queue is non-empty and the flush is deferred.
                                this.wait(15);/////等待15ms
                            }
                            if (sendQueue.Count == 0)
                            {
                                networkStream.Flush();
                            }
                        }
                        catch (System.Exception e)
                        {
                            if (StateListener != null && isActive)
                                StateListener.onError(networkStream, "发送数据异常:" + e.ToString(), this.TagID);
                            ///add:当读取网络异常的时候向hostmanager发送异常消息
                            if (ErrorHandle != null && isActive)
                                ErrorHandle();
                            ///网络异常后直接退出发送线程
                            break;
                        }
                    }
                    // 如果没有待发送数据，则等待，等到唤醒时重新检测是否有数据需要发送
                    if (isActive && sendQueue.Count == 0)
                        wait();

                }
            }

            if (StateListener != null)
            {
                StateListener.onCloseSenderThread(networkStream, "发送线程关闭", this.TagID);
            }
            Diagnostic.Warn("SenderThread exit threadid={0}, TagID={1}", this.ThreadID, this.TagID);
        }

    }
}
