/*
 * Drives the game's socket connection and message flow on top of SocketConnection, acting as its
 * state listener. RequestConnect replaces the connection and sets a flag. The next Update, once
 * the network state machine has loaded, builds a decoder, picks an address with InitConnectIpPort
 * and starts connecting. While connected and not in error, each Update pulls decoded messages into
 * a local queue and runs them through HandleMessageQueue. It closes the connection when the device
 * loses network or no message has arrived for 30 seconds. Socket callbacks update ConnectState,
 * whose setter forwards each change to the state machine and notifier through the main-thread task
 * list; they also feed the traffic counters and the round-trip timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
namespace ElteZo
{
    public class YMNetwork : QuaveTor, ISocketStateListener, NetStateListener, IService
    {


        /// <summary>
        /// Every assignment, even of the same value, queues a notification through NotifyState.
        /// </summary>
        public EConnectState ConnectState
        {
            get
            {
                return _ConnectState;
            }
            set
            {
                _ConnectState = value;
                NotifyState((int)value);
            }
        }

        public NetStateNotifyer netStateNotifyer { get; set; }

        public bool EnableMsgProcess
        {
            get;
            private set;
        }

        //消息队列
        public Decoder decoder { get; private set; }
        /// <summary>
        /// Write-only; values below 30000 are raised to 30000, so 10000 becomes 30000 and 45000
        /// stays. Only the current connection receives it, so a connection created later by
        /// RequestConnect starts from its own default.
        /// </summary>
        public int RecvTimeOut
        {
            set
            {
                int value1 = Mathf.Max(30000, value);
                if (_Connect != null)
                {
                    _Connect.SetReceiveTimeOut(value1);
                }
            }
        }

        /// <summary>
        /// Handlers are stored in _connectReadyRaise and invoked by onReady when the connection
        /// reports it is ready.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ConnectReadyRaise
        {
            add
            {
                if (_connectReadyRaise == null)
                {
                    _connectReadyRaise = value;
                }
                else
                {
                    _connectReadyRaise += value;
                }

            }
            remove
            {

                _connectReadyRaise -= value;
            }
        }

        /// <summary>
        /// Reads true when _Error is 0. The setter writes 0 for true and 1 for false with
        /// Interlocked.Exchange, so the write is atomic across threads. _Error starts at 1, so
        /// Error starts false.
        /// </summary>
        public bool Error
        {
            get
            {
                return _Error == 0 ? true : false;
            }
            private set
            {
                if (value == true)
                {
                    System.Threading.Interlocked.Exchange(ref _Error, 0);
                }
                else
                {
                    System.Threading.Interlocked.Exchange(ref _Error, 1);
                }
            }

        }

        /// <summary>
        /// Set by RequestConnect and consumed by the next Update that finds the state machine
        /// loaded; the connect call itself happens there.
        /// </summary>
        bool requestOpenConnect = false;
        SocketConnection _Connect;
        private EConnectState _ConnectState = EConnectState.ENotConnected;
        VisualFSM netFSM = null;
        System.EventHandler<System.EventArgs> _connectReadyRaise;

        public int NetworkSendFlowCount { get; private set; }
        public int NetworkReceiveFlowCount { get; private set; }
        public int LastSendFlowCount { get; private set; }
        public int LastReceiveFlowCount { get; private set; }
        public int SpeedMsgTime { get; private set; }
        public long StartTestTime { get; private set; }
        public long EndTestTime { get; private set; }
        public Action<int> SpeedMsgCallBack { get; set; }

        /// <summary>
        /// Passed to ConnectServer as the connect timer's timeout.
        /// </summary>
        int m_TimeOutTimes = 6;


        int _Error = 1;

        /// <summary>
        /// Set by LockMsgProcess; a LockTimeOut of 0 means no automatic unlock.
        /// </summary>
        private float MsgLockStartTime = 0;
        private float LockTimeOut = 0;
        /// <summary>
        /// Message IDs listed here are executed even while processing is locked or the per-frame
        /// limit has been reached.
        /// </summary>
        private List<int> _unlockList = new List<int>();

        /// <summary>
        /// Holds decoded messages between frames; messages that HandleMessageQueue skips stay here
        /// for the next Update.
        /// </summary>
        private List<DecoderData> _msgQueue = new List<DecoderData>();

        /// <summary>
        /// Together with ConnectTimeFirst, this records whether the previous attempt used the
        /// cached address; see InitConnectIpPort.
        /// </summary>
        bool _ConnectCacheIpPort = false;
        /// <summary>
        /// A value of 0 means no attempt yet in the current round. Close and SaveCacheIpPort reset
        /// it, so the next choice starts again from the cache, then the host.
        /// </summary>
        long ConnectTimeFirst = 0;
        long ConnectTimeEach = 0;

        public YMNetwork()
        {
            EnableMsgProcess = true;
            _Connect = new SocketConnection();

        }

        public void AddToUnlockList(int id)
        {
            if (!_unlockList.Contains(id))
            {
                _unlockList.Add(id);
            }
        }

        public void RemoveFromUnlockList(int id)
        {
            _unlockList.Remove(id);
        }

        /// <summary>
        /// Lets already-parsed messages join the decoder's queue; they are dropped if no decoder
        /// exists yet or the package is null.
        /// </summary>
        public void AddParsedMsg(int msgID, object tPackage)
        {
            if (decoder != null && tPackage != null)
            {
                DecoderData data = new DecoderData();
                data.msgID = msgID;
                data.msg = tPackage;
                data.executed = false;

                decoder.AddToMsgQueue(data);
            }
        }

        //处理消息
        public void HandleMessageQueue(List<DecoderData> msgQueue)
        {
            if (msgQueue.Count == 0)
            {
                return;
            }

            // Normally one message runs per call; IDs in _unlockList bypass both the limit and the
            // lock. Example with processing enabled and the queue [A, B(listed), C]: A runs and
            // the count reaches 1. B still runs because its ID is listed. C fails the test, the
            // index moves past it, and C waits for the next frame.
            int max_msg_cout_each_frame = 1;
            var current_msg_cout_each_frame = 0;

            int parsed_count = 0;
            while (parsed_count < msgQueue.Count)
            {
                DecoderData data = msgQueue[parsed_count];
                if ((current_msg_cout_each_frame < max_msg_cout_each_frame && EnableMsgProcess) || _unlockList.Contains(data.msgID))
                {
                    try
                    {
                        // Removed before executing, so a message whose handler throws is logged
                        // and dropped rather than retried. The index stays put because the next
                        // message has shifted into this slot.
                        msgQueue.RemoveAt(parsed_count);
                        ExcuteMsg(data.msg);
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Error("HandleMessageQueue error:" + e);
                    }
                    // Counted even when the handler threw, so a failing message still uses up the
                    // frame's slot.
                    current_msg_cout_each_frame++;
                }
                else
                {
                    parsed_count++;
                }
            }
        }

        public void Init()
        {
            if (_Connect != null)
            {
                _Connect.Init();
            }
        }

        /// <summary>
        /// Resetting ConnectTimeFirst makes the next InitConnectIpPort treat its attempt as the
        /// first of a round. After _Connect is nulled, IsConnected returns false and SendData only
        /// logs until RequestConnect builds a new connection.
        /// </summary>
        public void Close()
        {
            ConnectTimeFirst = 0;
            ConnectTimeEach = 0;
            if (_Connect != null)
            {
                _Connect.Close();
                _Connect = null;
            }

            if (decoder != null)
            {
                decoder.Clear();
            }

        }

        //函数
        public bool IsConnected()
        {
            return _Connect != null && _Connect.IsConnected();
        }



        public void OnVisualFSMStateNotify(System.Object sender, EventRaiseEventArgs e)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            StartCoroutine(WaitSetStatus());

            // Created once and kept across scene loads; Update will not start a connection until
            // this machine reports Loaded.
            if (netFSM == null)
            {
                netFSM = VisualFSM.StartFSM<EConnectState>(@"statemachine/netstatemachine", "net_state_machine");
                netFSM.EventRaise += OnVisualFSMStateNotify;
                GameObject.DontDestroyOnLoad(netFSM.gameObject);
            }
        }

       


        IEnumerator WaitSetStatus()
        {
            yield return null;
        }

        public void ResetSetStatus()
        {
            StartCoroutine(WaitSetStatus());
        }

        /// <summary>
        /// 选择本次连接的地址：优先缓存地址，其次主机地址，最后轮询地址
        /// </summary>
        /// <param name="IpOrUrl"></param>
        /// <param name="Port"></param>
        public void InitConnectIpPort(out string IpOrUrl, out int Port)
        {
            // The outputs stay empty and 0 when the poll branch finds no address; ConnectTimeEach
            // is stamped on every call.
            IpOrUrl = "";
            Port = 0;
            ConnectTimeEach = TimeUtil.GetLocationTimeStamp();

            IpPort cacheIpPort = IpPollManager.Instance.GetCacheMatchIpPort();
            // A cached address counts only with a non-empty IP and a non-zero port; using it also
            // starts a round through ConnectTimeFirst.
            if (cacheIpPort.ip != "" && cacheIpPort.port != 0)
            {
                IpOrUrl = cacheIpPort.ip;
                Port = cacheIpPort.port;
                ConnectTimeFirst = ConnectTimeEach;
                _ConnectCacheIpPort = true;
                cacheIpPort.apnType = -1;
                Diagnostic.Log("********************connect by cacheIpPort ={0} {1}********************", IpOrUrl, Port);
                return;
            }

            // The host address is used on the first attempt of a round, right after an attempt
            // that used the cache, or when the poll list is empty. Example with no cached address
            // and a non-empty poll list: attempt one takes the host and stamps ConnectTimeFirst.
            // Attempt two finds ConnectTimeFirst set and the flag false, so it moves on to
            // GetNextIpPort.
            if (ConnectTimeFirst == 0 || _ConnectCacheIpPort || IpPollManager.Instance.vecPollIpPortList.Count == 0)
            {
                IpOrUrl = IpPollManager.Instance.GetHostUrl();
                Port = IpPollManager.Instance.GetHostPort();
                if (ConnectTimeFirst == 0)
                {
                    ConnectTimeFirst = ConnectTimeEach;
                }
                _ConnectCacheIpPort = false;
                Diagnostic.Log("********************connect by HostUrl ={0} {1}********************", IpOrUrl, Port);
                return;
            }

            IpPort pollIpPort = IpPollManager.Instance.GetNextIpPort();
            if (pollIpPort.ip != "" && pollIpPort.port != 0)
            {
                IpOrUrl = pollIpPort.ip;
                Port = pollIpPort.port;
            }
            else
            {
                Diagnostic.Log("YMNetWork InitConnectIpPort GetNextIpPort is null");
            }
            _ConnectCacheIpPort = false;

            // Debug builds show the polled address on screen as well as in the log.
            if (FramePlugins.VersionInfo.BuildMode == "debug")
            {
                UIOverlay.Instance.ShowCommonTips("正在IP轮询：" + IpOrUrl + ":" + Port, true);
                Diagnostic.Log("********************connect by poll IpPort ={0} {1}********************", IpOrUrl, Port);
            }
        }


        public void Update()
        {
            long nowTicks = System.DateTime.Now.Ticks;
            // The connect waits for the state machine to load, so an earlier RequestConnect is
            // carried over frames until then.
            if (requestOpenConnect && _Connect != null && netFSM != null && netFSM.Loaded)
            {
                requestOpenConnect = false;
                ConnectState = EConnectState.ENotConnected;
                // A new decoder is made for each connection; a null from an override aborts this
                // attempt with requestOpenConnect already cleared.
                decoder = CreateDecoder();
                if (decoder == null) { Debug.LogError("[Error]CreateDecoder is NULL"); return; }
                // Starts the 30-second message timeout from now rather than from a message of an
                // earlier connection.
                decoder.LastMsgTime = DateTime.Now.Ticks;
                // The speed test started here is ended by the first onReceive, onReady or onError,
                // or by Update after 2000 ms.
                StartSpeedTest();
                string ipOrUrl;
                int port;
                InitConnectIpPort(out ipOrUrl, out port);
                // The setting GAME_SERVER_HOST (see README) replaces whichever address was chosen.
                ipOrUrl = System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? ipOrUrl;
                _Connect.ConnectServer(ipOrUrl, port, m_TimeOutTimes, this);
                // Starts the 6-second reachability interval from the moment connecting begins.
                lastTime_CheckNetWorkReachable = nowTicks;
            }

            // While Error is true, no messages are handled and no timeouts are checked until
            // RequestConnect clears it.
            if (!Error)
            {
                if (null != _Connect && _Connect.IsConnected())
                {
                    UnlockMsgProcessWhenTimeOut();
                    if (decoder != null)
                    {
                        decoder.FetchAllMsgQueue(_msgQueue);
                    }
                    HandleMessageQueue(_msgQueue);
                    // EndSpeedTest moves EndTestTime forward on every receive, ready or error
                    // callback, so such activity postpones the reachability check.
                    if (lastTime_CheckNetWorkReachable < EndTestTime)
                    {
                        lastTime_CheckNetWorkReachable = EndTestTime;
                    }
                    // Checked at most once every 6 seconds: the later of the last check and the
                    // last test end must be more than 6 × TicksPerSecond ago.
                    if (nowTicks - lastTime_CheckNetWorkReachable > 6 * TimeSpan.TicksPerSecond)
                    {
                        lastTime_CheckNetWorkReachable = nowTicks;
                        if (Application.internetReachability == NetworkReachability.NotReachable)
                        {
                            onError(_Connect, "没有连接网络。", _Connect.SocketID);
                            Close();
                        }
                    }
                    // Fires when decoder.LastMsgTime is more than 30 seconds old. The _Connect
                    // check matters because the reachability branch above may have just closed and
                    // nulled it. onError sets Error, so later frames skip this block.
                    if (_Connect != null && decoder != null && (nowTicks - decoder.LastMsgTime) > 30 * TimeSpan.TicksPerSecond)
                    {
                        onError(_Connect, "网络异常，消息超时，请重试。", _Connect.SocketID);
                        Close();
                    }
                }
            }
            if (requestSpeedTest)
            {
                // Milliseconds elapsed since StartTestTime; after more than 2000 ms without an
                // end, the test reports that elapsed time, for example 2016.
                int SpeedTime = (int)((nowTicks - StartTestTime) / TimeSpan.TicksPerMillisecond);
                if (SpeedTime > 2000)
                {
                    SetNetSpeed(SpeedTime);
                    requestSpeedTest = false;
                }
            }
        }

        public virtual Decoder CreateDecoder()
        {
            return new Decoder();
        }


        public void OnApplicationQuit()
        {
            if (_Connect != null)
            {
                _Connect.Close();
            }

            // Closing first reports onClose, which queues ENotConnected, so Exit is queued after
            // it and is the last state sent.
            ConnectState = EConnectState.Exit;
        }

        // 状态广播
        public void NotifyState(int state)
        {
            // Added to SystemManager's TaskInMainThread, so state changes raised from connection
            // callbacks reach the state machine and notifier there rather than on the calling
            // thread.
            Action task = delegate ()
            {
                if (netFSM != null)
                {
                    netFSM.CrossFadeTriggerState(state);
                }

                if (netStateNotifyer != null)
                {
                    netStateNotifyer.NotifyState((EConnectState)state, this);
                }
            };
            SystemManager.GetInstance().TaskInMainThread += task;
        }

        public void RequestConnect()
        {
            // The old connection is closed first, which reports onClose and sets ENotConnected
            // before the new connection exists.
            if (_Connect != null)
            {
                _Connect.Close();
            }

            _Connect = new SocketConnection();

            if (decoder != null)
            {
                decoder.Clear();
            }
            // Init creates the sender and receiver objects that the new connection's Start methods
            // need.
            Init();
            // Setting false writes 1 into _Error, which re-enables message handling in Update.
            Error = false;
            requestOpenConnect = true;
        }


        public virtual void ExcuteMsg(object pack)
        {

        }


        public void SendData(byte[] data)
        {
            if (_Connect == null) { Diagnostic.LuaLog("SendData _Connect == null"); return; }
            // Sending needs Init to have run; without a sender the data is ignored without a log.
            if (_Connect.Sender_Thread != null && data != null)
            {
                _Connect.Sender_Thread.send(data);
            }
        }

        /// <summary>
        /// timeOut is measured in seconds of Time.realtimeSinceStartup; 0 or less disables the
        /// automatic unlock.
        /// </summary>
        public void LockMsgProcess(float timeOut = 2f)
        {
            MsgLockStartTime = Time.realtimeSinceStartup;
            LockTimeOut = timeOut;
            EnableMsgProcess = false;
        }

        public void UnlockMsgProcess()
        {
            EnableMsgProcess = true;
            MsgLockStartTime = 0f;
            LockTimeOut = 0;
        }

        private void UnlockMsgProcessWhenTimeOut()
        {
            // Only runs from Update while connected. Example: a lock at 10.0 s with a 2 s timeout
            // is released on the first such frame after 12.0 s.
            if (!EnableMsgProcess && LockTimeOut > 0 && (Time.realtimeSinceStartup - MsgLockStartTime) > LockTimeOut)
            {
                UnlockMsgProcess();
            }
        }

        public void StartSpeedTest()
        {
            StartTestTime = System.DateTime.Now.Ticks;
            requestSpeedTest = true;
        }

        public void EndSpeedTest()
        {
            EndTestTime = System.DateTime.Now.Ticks;
            // Only the first end after a start reports a time; later calls just move EndTestTime.
            if (requestSpeedTest == true)
            {
                requestSpeedTest = false;
                int SpeedTime = (int)((EndTestTime - StartTestTime) / TimeSpan.TicksPerMillisecond);
                SetNetSpeed(SpeedTime);
            }

        }

        public void SetNetSpeed(int SpeedTime)
        {
            // The callback fires only when the measured time changes, so 150 followed by 150 again
            // reports once.
            if (SpeedMsgTime != SpeedTime)
            {
                SpeedMsgTime = SpeedTime;
                if (SpeedMsgCallBack != null)
                {
                    SpeedMsgCallBack(SpeedMsgTime);
                }
            }
        }
        private bool requestSpeedTest = false;

        long lastTime_CheckNetWorkReachable = 0;

        /// <summary>
        /// 创建SOCKET回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onCreate(System.Object obj, string des, int socketID)
        {
            ConnectState = EConnectState.EToConnect;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 开始连接回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onConnecting(System.Object obj, string des, int socketID)
        {
            ConnectState = EConnectState.EConnecting;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 已连接回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onConnected(System.Object obj, string des, int socketID)
        {
            ConnectState = EConnectState.EConnected;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 关闭连接回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onClose(System.Object obj, string des, int socketID)
        {
            ConnectState = EConnectState.ENotConnected;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 错误回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onError(System.Object obj, string des, int socketID)
        {
            // Error is set before the state changes, so Update stops handling messages; the speed
            // test is also ended so Update's 2000 ms timeout will not report it later.
            Error = true;
            ConnectState = EConnectState.ERROR;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);

            EndSpeedTest();

        }

        /// <summary>
        /// 准备就绪回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onReady(System.Object obj, string des, int socketID)
        {
            if (_connectReadyRaise != null)
            {
                _connectReadyRaise(this, new System.EventArgs());
            }
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);

            EndSpeedTest();

        }

        /// <summary>
        /// 开启发送线程回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onStartSenderThread(System.Object obj, string des, int socketID)
        {
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 开启接收线程回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onStartReceiveThread(System.Object obj, string des, int socketID)
        {
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 关闭发送线程回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onCloseSenderThread(System.Object obj, string des, int socketID)
        {

            ConnectState = EConnectState.ENotConnected;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }

        /// <summary>
        /// 关闭接收线程回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="des"></param>
        public void onCloseReceiveThread(System.Object obj, string des, int socketID)
        {
            ConnectState = EConnectState.ENotConnected;
            Diagnostic.Log("Net " + des + " SocketID:" + socketID);
        }


        /// <summary>
        /// 发送的回调
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="size"></param>
        public void onSend(byte[] buffer, int offset, int size, int socketID)
        {
            // Each send restarts the speed test, so the next receive measures the round trip from
            // this send; a reply 150 ms later reports 150.
            NetworkSendFlowCount += size;
            LastSendFlowCount = size;
            StartSpeedTest();
        }

        /// <summary>
        /// 接受
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="size"></param>
        public void onReceive(byte[] buffer, int offset, int size, int socketID)
        {
            NetworkReceiveFlowCount += size;
            LastReceiveFlowCount = size;
            // Bytes count toward traffic either way, but they are decoded only when they carry the
            // current connection's SocketID and it is still connected. Data from a closed or
            // replaced connection is dropped.
            if (decoder != null && _Connect != null && socketID == _Connect.SocketID && _Connect.IsConnected())
            {
                decoder.DecoderFromByteArray(buffer, offset, size);
            }

            EndSpeedTest();
        }

        /// <summary>
        /// 连接成功后保存缓存地址
        /// </summary>
        public void SaveCacheIpPort()
        {
            // Runs once per round: clearing ConnectTimeFirst makes repeat calls do nothing until
            // InitConnectIpPort starts a new round.
            if (ConnectTimeFirst != 0)
            {
                ConnectTimeFirst = 0;
                ConnectTimeEach = 0;
                Action task = delegate ()
                {
                    try
                    {
                        // Checked when the task runs, not when it was queued, so a connection lost
                        // in between saves nothing.
                        if (ConnectState == EConnectState.EConnected)
                        {
                            IpPort ipPort = new IpPort();
                            ipPort.ip = IpPollManager.Instance.GetConnSuccessIp();
                            ipPort.port = IpPollManager.Instance.GetConnSuccessPort();
                            IpPollManager.Instance.SaveIpPortToCache(ipPort);
                            IpPollManager.Instance.SetIpPortConnectSuccess(ipPort.ip, ipPort.port);
                        }
                    }
                    catch (Exception e)
                    {
                        Diagnostic.Log("NetConnectedCallBack  SaveCacheIpPort error!" + e);
                    }
                };
                // Queued like NotifyState, so the save runs through the same main-thread task list
                // as the state notifications.
                SystemManager.GetInstance().TaskInMainThread += task;
            }
        }

    }
}
