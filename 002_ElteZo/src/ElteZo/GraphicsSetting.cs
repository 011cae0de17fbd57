/*
 * Persisted graphics choices: the static constructor loads them from PlayerPrefs via SettingBase,
 * and RawResolution, marked VersionSync, returns to -1 whenever SettingVersion changes.
 */
using UnityEngine;
using ElteZo;

namespace ElteZo
{
public class GraphicsSetting
    : SettingBase<GraphicsSetting>
{
    public static int SettingVersion = 0;

    public static int Graphics = (int)EDevicePower.EDP_High;

    [VersionSync]
    public static int RawResolution = -1;

    static GraphicsSetting()
    {
        //当Version字段改变时，会强制执行以下步骤:
        //1、未标记NetworkSync的所有字段，重置为现有值
        //2、标记VersionSync的字段，使用预设值

        Initialize();
    }
}
}
