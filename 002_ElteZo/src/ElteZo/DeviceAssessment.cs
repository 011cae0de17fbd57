/*
 * Rates the running device as an EDevicePower level for graphics settings. A provider assigned to
 * DevicesInfoProvider fills a static table of GPU name pairs with levels. CheckPerformancePower
 * looks up SystemInfo.graphicsDeviceName in that table, falling back to Middle. It then lowers the
 * result step by step using the Android API level parsed from the OS string, system memory, image
 * effect support, maximum texture size and render target count, and some checks return Low or
 * Middle at once instead of capping. The table must be loaded before CheckPerformancePower, or
 * only the fallback applies.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// One table entry: a device matches when its GPU name contains both of the first two Names,
    /// and DPLevel is the level returned for it.
    /// </summary>
    public class GraphicDeviceInfo
    {
        public string[] Names;
        public int DPLevel;
    }

    /// <summary>
    /// 设备性能检测
    /// </summary>
    public static class DeviceAssessment
    {
        private static IDevicesInfoProvider _devicesInfoProvider;

        public static IDevicesInfoProvider DevicesInfoProvider
        {
            private get
            {
                return _devicesInfoProvider;
            }
            // Assigning a provider clears the table and reloads it through LoadStaticData;
            // assigning null keeps the current table.
            set
            {
                _devicesInfoProvider = value;
                if (_devicesInfoProvider != null)
                {
                    _allDevicesLst.Clear();
                    _devicesInfoProvider.LoadStaticData(ref _allDevicesLst);
                }
            }
        }

        //预检查
        private static List<GraphicDeviceInfo> _allDevicesLst = new List<GraphicDeviceInfo>();


        //返回匹配到的型号的性能等级
        private static bool TryGetPrePerformancePowerByName(string deviceName, out int ppLvl)
        {
            Diagnostic.Log($"DeviceAssessment.TryGetPrePerformancePowerByName deviceName:{deviceName} _allDevicesLst.Count={_allDevicesLst.Count}");
            // Entries are tried in table order and the first match wins; entries with fewer than
            // two names never match.
            for (int i = 0; i < _allDevicesLst.Count; i++)
            {
                GraphicDeviceInfo info = _allDevicesLst[i];
                if (info.Names.Length >= 2)
                {
                    if (deviceName.Contains(info.Names[0]) && deviceName.Contains(info.Names[1]))
                    {
                        ppLvl = info.DPLevel;
                        return true;
                    }
                }
            }

            ppLvl = (int)EDevicePower.EDP_Middle;
            return false;
        }

        /// <summary>
        /// 当前硬件设备性能评估
        /// </summary>
        public static EDevicePower CheckPerformancePower()
        {
            Diagnostic.Log("设备信息 graphicsDeviceName: " + SystemInfo.graphicsDeviceName);
            Diagnostic.Log("设备信息 graphicsDeviceID: " + SystemInfo.graphicsDeviceID);
            Diagnostic.Log("设备信息 graphicsDeviceType: " + SystemInfo.graphicsDeviceType);
            Diagnostic.Log("设备信息 graphicsDeviceVendor: " + SystemInfo.graphicsDeviceVendor);
            Diagnostic.Log("设备信息 graphicsDeviceVersion: " + SystemInfo.graphicsDeviceVersion);
            Diagnostic.Log("设备信息 supportsImageEffects: " + (SystemInfo.supportsImageEffects ? "true" : "false"));
            Diagnostic.Log("设备信息 supportedRenderTargetCount: " + SystemInfo.supportedRenderTargetCount);
            Diagnostic.Log("设备信息 maxTextureSize: " + SystemInfo.maxTextureSize);
            Diagnostic.Log("设备信息  android CheckDefaultResolutionSetting");
            Diagnostic.Log(" android CheckDefaultResolutionSetting");
            int ppLvl = (int)EDevicePower.EDP_Middle;
            if (TryGetPrePerformancePowerByName(SystemInfo.graphicsDeviceName, out ppLvl))
            {
                Diagnostic.Log("匹配到设备信息  设置{0}, ", ppLvl);
            }
            else
            {
                ppLvl = (int)EDevicePower.EDP_Middle;

            }

            // OPPO R9s Plus, android5.1版本旧，无法设置通用分辨率分辨率
            //无法设置阴影（force no Shadows）
            if (SystemInfo.deviceModel == "OPPO OPPO R9 Plusm A")
            {
                return EDevicePower.EDP_Middle;
            }

            // GetApiLvl gives -1 when the OS string has no API number, so such devices also fall
            // under the next check and return Low.
            int nApi = GetApiLvl(SystemInfo.operatingSystem);
            if (nApi < 20)
            {
                Diagnostic.Log(" android sdk level {0} < 20", nApi);
                return EDevicePower.EDP_low;
            }

            // Every cap below keeps the smaller of the current integer level and the cap's value,
            // so these checks can only lower the level. Example: a table match at High with 2000
            // MB of memory becomes Middle, and later High caps leave it there.
            if (nApi >= 23)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_High);
            }

            Diagnostic.Log(" systemMemorySize " + SystemInfo.systemMemorySize);

            // Memory is in megabytes; under 1700 returns Low outright, ignoring any table match.
            if (SystemInfo.systemMemorySize < 1700)
            {
                return EDevicePower.EDP_low;
            }
            else if (SystemInfo.systemMemorySize < 2500)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_Middle);
            }
            else
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_High);
            }

            if (!SystemInfo.supportsImageEffects)
            {
                Diagnostic.Log(" SystemInfo  ImageEffects not Support");
                return EDevicePower.EDP_low;
            }

            if (SystemInfo.maxTextureSize < 4096)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_low);
            }
            else if (SystemInfo.maxTextureSize < 16384)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_Middle);
            }
            else
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_High);
            }

            if (SystemInfo.supportedRenderTargetCount < 4)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_low);
            }
            else if (SystemInfo.supportedRenderTargetCount < 8)
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_Middle);
            }
            else
            {
                ppLvl = Mathf.Min(ppLvl, (int)EDevicePower.EDP_High);
            }

            return (EDevicePower)ppLvl;
        }

        private static int GetApiLvl(string operatingSystem)
        {
            // Takes the first "API-" followed by digits and parses the digits after the prefix, so
            // a string containing "API-27" gives 27; no match, or digits too large for an int,
            // gives -1.
            string tmpMark = "API-";
            Regex apiRegex = new Regex("API-\\d+");
            Match matchResult = apiRegex.Match(operatingSystem);
            int res = -1;
            if (matchResult.Success
                && int.TryParse(operatingSystem.Substring(matchResult.Index + tmpMark.Length, matchResult.Length - tmpMark.Length), out res))
            {
                return res;
            }

            return -1;

        }

    }
}
