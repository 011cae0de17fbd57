/*
 * Frames an outgoing payload behind a 10-byte header: a 4-byte big-endian total length, the 2-byte
 * UTF-8 flag "ym", and 4 serial bytes that stay zero as the new array was created.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

namespace FennoDor.MsgEnDeCode
{
    /// <summary>
    /// 编码器
    /// </summary>
    public class MsgEncoder
    {
        public const short PACKAGE_HEADER_SIZE = 10;
        public const short PACKAGE_LENGTH_SIZE = 4;
        public const short PACKAGE_FLAG_SIZE   = 2;
        public const short PACKAGE_SERIAL_SIZE = 4;

        public static byte[] encodeNetMsg(byte[] data)
        {
            // The length written counts the header, so a 20-byte payload gives 30.
            byte [] msgData = new byte[data.Length + PACKAGE_HEADER_SIZE];
            encodeMsgSize(msgData, msgData.Length);

            byte[] msgFlagAry = new byte[2];
            string msgFlag = "ym";
            Encoding.UTF8.GetBytes(msgFlag, 0, msgFlag.Length, msgFlagAry, 0);
            Array.Copy(msgFlagAry, 0, msgData, PACKAGE_LENGTH_SIZE, msgFlagAry.Length);
            Array.Copy(data, 0, msgData, PACKAGE_HEADER_SIZE, data.Length);
            return msgData;
        }

        public static int encodeMsgSize(byte[] buffer, int usValue)
        {
            // HostToNetworkOrder puts the int in big-endian order before it is split into bytes,
            // the same order MsgDecoder uses to read its prefix.
            byte[] n = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(usValue));
            buffer[0] = n[0];
            buffer[1] = n[1];
            buffer[2] = n[2];
            buffer[3] = n[3];
            return 4;
        }
    }
}
