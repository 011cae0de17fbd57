/*
 * Keeps the server address choices for the connection code as a lazily created single instance. It
 * holds a configured host URL and port, a list of IP/port pairs that GetNextIpPort cycles through,
 * and a list of cached pairs read from a binary file. SetIpPortConnectSuccess points the cycle at
 * a pair that worked, or appends an unknown one. SetCurrConnectIpPort only records the last
 * connected pair. GetCacheMatchIpPort returns a cached pair only when caching was enabled in Init
 * and the pair matches the current network type, has apnType 0 and is under 24 hours old. Blank
 * results are signalled by an IpPort with ip "" and port 0.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FileInfo = System.IO.FileInfo;
using FileMode = System.IO.FileMode;
using FileStream = System.IO.FileStream;
using Path = System.IO.Path;
using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using File = System.IO.File;
using Directory = System.IO.Directory;

namespace ElteZo
{
    public class IpPollManager
    {
        private static IpPollManager _Instance = null;

        public static IpPollManager Instance { get { if (_Instance == null) _Instance = new IpPollManager(); return _Instance; } }

        public String HostUrl { get; set; }

        public int Port { get; set; }

        public List<IpPort> vecPollIpPortList { get; private set; }

        public List<IpPort> vecCachedIpPortList { get; private set; }

        private String CACHE_FILE_PATH = "";
        private String netWorkType = "";
        private readonly int MAX_CACHE_IP_PORT = 20;
        /// <summary>
        /// 86400 seconds; it is compared against differences of TimeUtil.GetLocationTimeStamp
        /// values.
        /// </summary>
        private readonly int CACHE_EXPIRE_TIME = 24 * 3600;//单位s
        /// <summary>
        /// Index of the pair GetNextIpPort returns next; it wraps back to 0 after the last entry.
        /// </summary>
        private int curIpPortIndex = 0;
        //判断连接成功IP
        private IpPort connSucIpPort = new IpPort { ip = "", port = 0 };
        private bool beNeedSaveInCache = false;

        public IpPollManager()
        {
            this.reset();
        }

        /// <summary>
        /// 初始化服务器配置表
        /// </summary>
        public void Init(string hostUrl,int port, List<IpPort> ipPortList, string cacheFilePath,bool needSaveCache=false)
        {
            // Compared before the path is overwritten, so the cache file is read again only on
            // first Init or when the path changes.
            bool isCacheDiff = !CACHE_FILE_PATH.Equals(cacheFilePath);
            HostUrl = hostUrl;
            Port = port;
            CACHE_FILE_PATH = cacheFilePath;
            beNeedSaveInCache = needSaveCache;
            InitPollIpPortList(ipPortList);
            if (vecCachedIpPortList == null || isCacheDiff)
                LoadCachedIpPort();
        }

        private void InitPollIpPortList(List<IpPort> ipPortList)
        {
            //轮询的列表
            if (vecPollIpPortList == null)
                vecPollIpPortList = new List<IpPort>();
            vecPollIpPortList.Clear();
            if (ipPortList != null)
                vecPollIpPortList.AddRange(ipPortList);
            // If the new list is shorter than the current index, cycling restarts at the first
            // entry.
            if (curIpPortIndex >= vecPollIpPortList.Count)
                reset();
        }

        /// <summary>
        /// //轮训ip表
        /// </summary>
        /// <returns>获取下一个IpPort对象</returns>
        public IpPort GetNextIpPort()
        {
            IpPort ipPort = new IpPort { ip = "", port = 0 };
            // An empty list returns a blank IpPort. Example: with 3 entries and index 2, entry 2
            // is returned and the index wraps to 0.
            if (curIpPortIndex < vecPollIpPortList.Count)
            {
                ipPort = vecPollIpPortList[curIpPortIndex++];
                curIpPortIndex = curIpPortIndex % vecPollIpPortList.Count;
            }
            return ipPort;
        }

        /// <summary>
        /// 查看是否存在该网络类型的缓存IpPort 存在就返回 不存在就返回null
        /// </summary>
        /// <param name="netWorkType"></param>
        /// <returns></returns>
        private IpPort CheckNetWorkTypeHasCacheIpPort(string netWorkType)
        {
            for (int i = 0; i < vecCachedIpPortList.Count; ++i)
            {
                if (vecCachedIpPortList[i].netWorkType == netWorkType)
                    return vecCachedIpPortList[i];
            }
            return null;
        }

        public void SaveIpPortToCache(IpPort ipPort)
        {
        }

        /// <summary>
        /// 加载缓存文件中的Ip和端口
        /// </summary>
        public void LoadCachedIpPort()
        {
            try
            {
                if (vecCachedIpPortList == null)
                    vecCachedIpPortList = new List<IpPort>();
                // File layout: Int32 count, then per entry a length-prefixed string ip, Int32
                // port, Int64 saveTime, Int32 apnType and a string netWorkType.
                if (File.Exists(CACHE_FILE_PATH))
                {
                    using (System.IO.Stream s = File.OpenRead(CACHE_FILE_PATH))
                    {
                        using (BinaryReader br = new BinaryReader(s))
                        {

                            int count = br.ReadInt32();
                            vecCachedIpPortList.Clear();
                            // The list was already cleared, so a count above 20 leaves it empty.
                            if (count > MAX_CACHE_IP_PORT)
                            {
                                Diagnostic.Log("LoadIpPort cache IpPort > 20");
                                return;
                            }
                            for (int i = 0; i < count; ++i)
                            {
                                IpPort ipPort = new IpPort { ip = "", port = 0 };
                                ipPort.ip = br.ReadString();
                                ipPort.port = br.ReadInt32();
                                ipPort.saveTime = br.ReadInt64();
                                ipPort.apnType = br.ReadInt32();
                                ipPort.netWorkType = br.ReadString();
                                vecCachedIpPortList.Add(ipPort);
                            }
                        }
                    }
                }
                else
                {
                    vecCachedIpPortList.Clear();
                }
            }
            catch (Exception ex)
            {
                // A read error is only logged; entries read before the failure stay in the list.
                Debug.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 判断缓存中是否存在一个ip符合当前的网络， 存在就返回该IpPort
        /// </summary>
        public IpPort GetCacheMatchIpPort()
        {
            IpPort ipPort = new IpPort { ip = "", port = 0 };
            if (!beNeedSaveInCache)
                return ipPort;
            string curNetType = Native.GetNetWorkType();
            long currentTime = TimeUtil.GetLocationTimeStamp();
            //最近尝试连接成功的IP
            for (int i = 0; i < vecCachedIpPortList.Count; ++i)
            {

                // The first cached entry that meets all three conditions is used; later matches
                // are ignored.
                if (vecCachedIpPortList[i].netWorkType == curNetType &&
                    vecCachedIpPortList[i].apnType == 0 &&
                    currentTime - vecCachedIpPortList[i].saveTime < CACHE_EXPIRE_TIME)
                {
                    ipPort = vecCachedIpPortList[i];
                    break;
                }
            }
            return ipPort;
        }

        public void SetCurrConnectIpPort(string ip, int port)
        {
            if (ip != "")
            {
                connSucIpPort.ip = ip;
                connSucIpPort.port = port;
            }
        }

        //记录连接成功的IpPort，列表中不存在则添加到末尾
        public void SetIpPortConnectSuccess(string ip, int port)
        {
            //将索引重置
            reset();
            if (ip != "")
            {
                bool isExistIpPort = false;
                IpPort ipPort = new IpPort();
                ipPort.ip = ip;
                ipPort.port = port;

                connSucIpPort.ip = ip;
                connSucIpPort.port = port;
                //匹配当前连接的Ip与列表中的是否匹配，如果IpPort匹配则下次从该位置开始轮询
                for (int i = 0; i < vecPollIpPortList.Count; ++i)
                {
                    // When the pair already exists, the next GetNextIpPort call returns that same
                    // pair first.
                    if (vecPollIpPortList[i].ip == ip && vecPollIpPortList[i].port == port)
                    {
                        isExistIpPort = true;
                        curIpPortIndex = i;
                        break;
                    }
                }
                //如果该ip地址列表中不存在则将该ip放到列表末尾
                if (!isExistIpPort)
                {
                    vecPollIpPortList.Add(ipPort);
                }
            }
        }

        public string GetHostUrl()
        {
            return this.HostUrl;
        }

        public int GetHostPort()
        {
            return this.Port;
        }

        public string GetConnSuccessIp()
        {
            return connSucIpPort.ip;
        }

        public int GetConnSuccessPort()
        {
            return connSucIpPort.port;
        }

        private void reset()
        {
            this.curIpPortIndex = 0;
        }

        /// <summary>
        /// Returns the index of the first entry with the same ip and port, or -1 when none matches.
        /// </summary>
        private int SearchIpPortIndex(IpPort ipPort)
        {
            int popIndex = -1;
            for (int i = 0; i < vecPollIpPortList.Count; ++i)
            {
                if (vecPollIpPortList[i].ip == ipPort.ip && vecPollIpPortList[i].port == ipPort.port)
                {
                    popIndex = i;
                    break;
                }
            }
            return popIndex;
        }
    }

    /// <summary>
    /// The constructor fills every field, so object initializers that set only ip and port still
    /// leave saveTime, apnType and netWorkType at their defaults.
    /// </summary>
    public class IpPort
    {
        public string ip;
        public int port;
        public long saveTime;
        public int apnType;
        public string netWorkType;

        public IpPort()
        {
            ip = "";
            port = 0;
            saveTime = 0;
            apnType = 0;
            netWorkType = "";
        }
    }
}
