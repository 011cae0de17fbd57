/*
 * Buffers incoming bytes and decodes whole packets from them, keeping partial packets across
 * calls. DecoderFromByteArray appends new bytes to the end of a MemoryStream. decodeAllPackages
 * then rewinds it and calls the overridable decodePackages until it returns false, and finally
 * moves unconsumed bytes to the front. Decoded messages go into a queue guarded by lock(this),
 * which callers drain with FetchAllMsgQueue. The base decodePackages consumes nothing, so only
 * subclasses produce messages.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace ElteZo
{
    public class Decoder
    {
        //协议定义
        protected Queue<DecoderData> msgQueue = new Queue<DecoderData>();

        /// <summary>
        /// Set at construction and after each decoded packet, in DateTime ticks.
        /// </summary>
        public long LastMsgTime { get; set; } //ticks
        /// <summary>
        /// 0x80000 is 524288 bytes.
        /// </summary>
        public const int MaxPacketSize = 0x80000; //最大包大小	

        //uint280后为了避免在接收业务包的中途阻塞，故此集成了基于粘包的缓冲机制
        private MemoryStream memroyStream = new MemoryStream(32768);
        public const int SIZE_RECV_ONCE = 32768;

        public Decoder()
        {
            this.LastMsgTime = DateTime.Now.Ticks;
        }

        public void DecoderFromByteArray(byte[] buffer, int offset, int size)
        {

            try
            {
                // Leftover bytes of an incomplete packet sit at the start of the stream, so new
                // data must be appended after them.
                memroyStream.Seek(0, SeekOrigin.End);
                memroyStream.Write(buffer, offset, size);
                decodeAllPackages(memroyStream);
            }
            catch (SystemException e)
            {
                Diagnostic.Error(e.ToString());
                // Drop the buffered bytes so already queued packets are not decoded again and
                // the malformed data does not block later input.
                memroyStream.SetLength(0);
            }
        }

        /// <summary>
        /// 协议流解释总包
        /// </summary>
        /// <param name="memoryStream">Memory stream.</param>
        public void decodeAllPackages(MemoryStream memoryStream)
        {
            memoryStream.Seek(0, SeekOrigin.Begin);
            // Each true result means one packet was consumed and Position advanced past it; the
            // loop stops at the first incomplete remainder.
            while (decodePackages(memoryStream))
            {
                this.LastMsgTime = DateTime.Now.Ticks;
            }
            // Position 0 means no packet was consumed, so the buffer is left as is and waits for
            // more bytes.
            if (memoryStream.Position > 0)
            {
                long left_len = memroyStream.Length - memroyStream.Position;
                if (left_len > 0)
                {
                    // Example: Length 100 and Position 70 leave 30 bytes. These are copied to
                    // offset 0, Length becomes 30, and the next append lands at 30.
                    int index_undeal = (int)memroyStream.Position;
                    int index_start = 0;
                    Buffer.BlockCopy(memoryStream.GetBuffer(), index_undeal, memoryStream.GetBuffer(), index_start, (int)left_len);
                }
                memroyStream.SetLength(left_len);
                memoryStream.Seek(0, SeekOrigin.Begin);
            }
        }


        /// <summary>
        /// 增加一个消息到消息队列中
        /// </summary>
        /// <param name="msg"></param>
        public virtual void AddToMsgQueue(DecoderData msg)
        {
            lock (this)
            {
                msgQueue.Enqueue(msg);
            }

        }

        /// <summary>
        /// Moves every queued message to the caller in arrival order and leaves this queue empty.
        /// </summary>
        public virtual void FetchAllMsgQueue(List<DecoderData> otherMsgQueue)
        {
            lock (this)
            {
                while (msgQueue.Count > 0)
                {
                    otherMsgQueue.Add(msgQueue.Dequeue());
                }
            }

        }

        public void FetchAllMsgQueue(Queue<DecoderData> otherMsgQueue)
        {
            lock (this)
            {
                while (msgQueue.Count > 0)
                {
                    otherMsgQueue.Enqueue(msgQueue.Dequeue());
                }
            }
        }

        public void Clear()
        {
            lock (this)
            {
                if (msgQueue.Count > 0)
                {
                    msgQueue.Clear();
                }
            }
        }

        /// <summary>
        /// 当串结流很大的时候解析有一定可能耗费较大的时间，跟服务器约定消息尺寸不能过大
        /// </summary>
        /// <param name="memroyStream"></param>
        /// <returns></returns>
        public virtual bool decodePackages(MemoryStream memroyStream)
        {
            return false;
        }


    }


    //保存消息的结构
    public class DecoderData
    {
        public int msgID;
        public bool executed;
        public object msg; //消息体

    }


}
