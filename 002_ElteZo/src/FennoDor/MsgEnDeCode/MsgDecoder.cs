/*
 * Splits a received byte stream into length-prefixed packages and turns each package into a Lua
 * table. decodePackages reads a 4-byte big-endian size that counts itself, copies the payload into
 * a new byte array and queues it through the base Decoder. FetchAllMsgQueue drains that queue into
 * the caller's list and then runs MainThreadDecode on each entry. MainThreadDecode calls the Lua
 * function MsgDecoder.decodePackage to get a message id and a table. A package that fails to
 * decode keeps its place in the queue but ends with msg set to null.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;
using ElteZo;

using LuaFramework;
using LuaInterface;

namespace FennoDor.MsgEnDeCode
{
    /// <summary>
    /// 解码器
    /// </summary>
    public class MsgDecoder : Decoder
	{
        /// <summary>
        /// Size of the length prefix. The prefix value includes these 4 bytes, so a prefix of 4
        /// means an empty payload.
        /// </summary>
        public const short PACKAGE_HEADER_SIZE   = 4;
        /// <summary>
        /// Scratch list reused by FetchAllMsgQueue and cleared on each call, so callers must read
        /// the entries from the list they passed in, not from here.
        /// </summary>
        private List<DecoderData> bufferList = new List<DecoderData>();
        /// <summary>
        /// Reused 4-byte buffer for the length prefix, refilled on every decodePackages call.
        /// </summary>
        private byte[] pkgsize_size_bytes = new byte[PACKAGE_HEADER_SIZE];

        public override void FetchAllMsgQueue(List<DecoderData> otherMsgQueue)
        {
            bufferList.Clear();
            // The entries are copied to otherMsgQueue before decoding, and each one is then
            // decoded from raw bytes into a message id and Lua table.
            base.FetchAllMsgQueue(this.bufferList);
            otherMsgQueue.AddRange(bufferList);

            for (int i = 0; i < bufferList.Count; i++)
            {
                MainThreadDecode(bufferList[i]);
            }
        }

        public void MainThreadDecode(DecoderData packet)
        {
            try
            {
                byte[] pkgBuff = (byte[])packet.msg;

                LuaByteBuffer luaByteBuff = new LuaByteBuffer(pkgBuff);
                // The Lua side is expected to return the message id first and the decoded table
                // second.
                object[] obj = ULuaManager.instance.CallFunction("MsgDecoder.decodePackage", luaByteBuff, pkgBuff.Length);

                if (obj == null)
                {
                    Diagnostic.Error("MainThreadDecode MsgDecoder.decodePackage return error pkg size:" + pkgBuff.Length);
                    packet.msg = null;
                    return;
                }

                if(obj[0] == null)
                {
                    Diagnostic.Error("MainThreadDecode MsgDecoder.decodePackage return[0] error pkg size:" + pkgBuff.Length);
                    packet.msg = null;
                    return;
                }

                // A missing table is only logged, not reported as an error, but the package is
                // dropped the same way.
                if(obj[1] == null)
                {
                    Diagnostic.Log("MainThreadDecode MsgDecoder.decodePackage return[1] error pkg size:" + pkgBuff.Length + " msg id:" + obj[0]);
                    packet.msg = null;
                    return;
                }

                // Convert.ChangeType accepts whatever numeric type comes back from Lua; for
                // example, a double 1001.0 becomes 1001.
                int msgID= (int)Convert.ChangeType(obj[0], typeof(int));
                LuaTable msgTable = (LuaTable)obj[1];
                packet.msgID = (int)msgID;
                packet.msg = msgTable;
            }
            catch (Exception e)
            {
                // Any failure lands here and drops the package, including a bad cast or a result
                // with fewer than two values.
                Diagnostic.Error("MainThreadDecode Exception condition={0} \n stackTrace={1}", e, e.StackTrace);
                packet.msg = null;
            }
        }

        public override bool decodePackages(System.IO.MemoryStream memoryStream)
        {
            // Bytes still unread. Each call consumes at most one package and returns true only
            // when it queued one.
            long totalLen = memoryStream.Length - memoryStream.Position;

            if (totalLen >= PACKAGE_HEADER_SIZE)
            {
                //读取数据
                memoryStream.Read(pkgsize_size_bytes, 0, pkgsize_size_bytes.Length);
                totalLen = memoryStream.Length - memoryStream.Position;

                // Big-endian: bytes 00 00 01 2C give 300, which means a 296-byte payload. A prefix
                // with the top bit set gives a negative size and is rejected below.
                int packSize = ((pkgsize_size_bytes[0] & 0xFF) << 24) |
                               ((pkgsize_size_bytes[1] & 0xFF) << 16) |
                               ((pkgsize_size_bytes[2] & 0xFF) << 8)  |
                               ((pkgsize_size_bytes[3] & 0xFF) << 0);

                if (packSize < PACKAGE_HEADER_SIZE)
                {
                    Diagnostic.Error("[ERROR]decodePackages pkgSize:" + packSize);
                    return false;
                }

                // Waits until the whole payload is present. For size 300, at least 296 bytes must
                // remain after the prefix.
                if (totalLen >= (packSize - pkgsize_size_bytes.Length))
                {
                    DecoderData data = new DecoderData();
                    // GetBuffer exposes the stream's backing array without copying, and throws if
                    // the stream was built over a non-exposable buffer.
                    byte[] bytes = memoryStream.GetBuffer();
                    int msgLen = (packSize- PACKAGE_HEADER_SIZE);
                    byte[] msgBytes = new byte[msgLen];
                    Array.Copy(bytes, memoryStream.Position, msgBytes, 0, msgLen);
                    
                    memoryStream.Position += msgLen;

                    totalLen = memoryStream.Length - memoryStream.Position;

                    data.msg = msgBytes;
                    data.executed = false;
                    base.AddToMsgQueue(data);
                    return true;
                }
                else
                {
                    // Rewinds over the prefix so a later call, after more bytes arrive, rereads
                    // it. A false result here means incomplete, not invalid.
                    memoryStream.Position -= pkgsize_size_bytes.Length;
                    return false;
                }
            }
            return false;
		}
    }
}
