/*
 * Holds messages in a single FIFO queue and hands them one at a time to an executer callback. A
 * timed lock holds the head message unless its id is in the whitelist. Because only the head is
 * checked, a held message also blocks whitelisted ones queued behind it. Execute runs at most one
 * message per call; it is called on append and from the scheduler's per-frame Update.
 */
namespace MelteNo
{
    //game messageID is game defined, we are not sure
    public class MessageQueen: ObneBex.ICCSelectorProtocol, System.IDisposable
    {
        public struct MsgItem
        {
            public string id;
            public object msg;
        }
        //FIFO queue
        System.Collections.Generic.List<MsgItem> queue = new System.Collections.Generic.List<MsgItem>();
        System.Collections.Generic.HashSet<string> whiteList = new System.Collections.Generic.HashSet<string>();
        System.Action<string, object> executer;

        /// <summary>
        /// Deadline in realtimeSinceStartup seconds; 0 means unlocked.
        /// </summary>
        float unlockTime;

        private static MessageQueen g_instance;

        bool isInited = false;

        /// <summary>
        /// Creates the shared instance and registers it for Update in the same step.
        /// </summary>
        public static MessageQueen GetGameMessageQueen()
        {
            if (g_instance == null)
            {
                g_instance = new MessageQueen();
                g_instance.CheckInit();
            }
            return g_instance;
        }

        void CheckInit()
        {
            if (!isInited) {
                Init();
            }
        }


        void Init() { 
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().ScheduleUpdateForTarget(this,0,false);
            isInited = true;
        }

        public void Dispose() { 
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().UnscheduleAllForTarget(this);
            isInited = false;
        }

        public void SetExecuter(System.Action<string, object> executer) { 
            this.executer = executer;
        }


        public bool AddWhiteListItem(string id)
        {
            return whiteList.Add(id);
        }

        public void ClearAll()
        {
            queue.Clear();
            whiteList.Clear();
            this.unlockTime = 0;
        }

        /// <summary>
        /// Unlike ClearAll, this keeps the whitelist.
        /// </summary>
        public void ClearMsgQueue()
        {
            queue.Clear();
            this.unlockTime = 0;
        }

        public void ClearWhiteList()
        {
            whiteList.Clear();
        }

        public void Lock(float timeout) {
            ElteZo.Diagnostic.Assert(timeout > 0);
            this.unlockTime = UnityEngine.Time.realtimeSinceStartup+timeout;
        }

        public void Unlock() {
            this.unlockTime = 0;
        }

        public bool IsLocked() {
            return UnityEngine.Time.realtimeSinceStartup<unlockTime;
        }

        public void AppendMsg(string id,object msg)
        {
            queue.Add(new MsgItem { id = id, msg = msg });
            Execute();
        }

        //执行解锁消息，
        public void Execute()
        {
            if (queue.Count < 1) {
                return;
            }
            // Example: Lock(3) at 5.0 sets the deadline to 8.0. A queued "x" outside the whitelist
            // waits, and a whitelisted "y" behind it waits too, until a call after 8.0 runs "x"
            // and a later call runs "y".
            var time = UnityEngine.Time.realtimeSinceStartup;
            MsgItem msgItem = queue[0];
            if (this.unlockTime < time || whiteList.Contains(msgItem.id))
            {
                // Removed before the callback, so a handler that appends or calls Execute does not
                // run this item again.
                queue.RemoveAt(0);
                executer(msgItem.id, msgItem.msg);
            }
        }
        #region ObneBexBehaviour.ICCSelectorProtocol

        public void Update(float dt)
        {
            Execute();
        }
        #endregion

    }
}
