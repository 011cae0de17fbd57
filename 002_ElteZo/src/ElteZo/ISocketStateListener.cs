/*
 * Extends the network state listener with callbacks for sender and receive thread start and close.
 * Each callback carries an object, a description and the socket ID.
 */
using UnityEngine;

namespace ElteZo
{
    public interface ISocketStateListener : NetStateListener
    {
        //在你的SendThread.start() 第一个语句设置
        void onStartSenderThread(object obj, string des, int socketID);

        //在你的ReceiveThread.start() 第一个语句设置
        void onStartReceiveThread(object obj, string des, int socketID);

        // 在你的SendThread.finnaly 第一个语句设置set
        void onCloseSenderThread(object obj, string des, int socketID);

        // 在你的ReceiveThread.finnaly 第一个语句设置
        void onCloseReceiveThread(object obj, string des, int socketID);

    }
}
