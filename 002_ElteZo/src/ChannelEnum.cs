/*
 * Lists release channels as integers; Default is 0, and the rest count up from 1.
 */
using ElteZo;
using MessagePack;
using MessagePackAsset;

#region 渠道
public enum ChannelEnum
{
    Default = 0,
    Lengjing = 1,//冷静期
    Yingyongbao = 2,//应用宝
    Oppo,
    Vivo,
    Huawei,
    WeChat,
    Alipay,
    FenvaDex,
}
#endregion
