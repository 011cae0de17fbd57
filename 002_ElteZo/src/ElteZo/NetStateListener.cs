/*
 * Socket lifecycle callbacks from creation through connecting, connected, ready, close and error,
 * plus raw send and receive data. Every callback is identified by its socket ID.
 */
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// For onSend and onReceive, the valid bytes run from offset up to offset plus size. For
    /// example, offset 4 and size 10 cover indices 4 through 13.
    /// </summary>
    public interface NetStateListener
    {
        //连接被创建,此时没有进行连接
        void onCreate(object obj, string des, int socketID);

        //正在进行连接
        void onConnecting(object obj, string des, int socketID);

        //已经链接,此时还不能发送数据. 需要调用notifyReady
        void onConnected(object obj, string des, int socketID);

        //关闭连接
        void onClose(object obj, string des, int socketID);

        //出现错误
        void onError(object obj, string des, int socketID);

        //收发线程已经启动,发送线程已经就绪
        void onReady(object obj, string des, int socketID);

        //发送了一次后的数据信息
        void onSend(byte[] buffer, int offset, int size, int socketID);

        //接收到的是最开始的原始数据信息
        void onReceive(byte[] buffer, int offset, int size, int socketID);
    }
}
