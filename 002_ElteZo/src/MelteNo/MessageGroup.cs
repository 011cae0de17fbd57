/*
 * Routes string-keyed messages through named groups. Each group is a FIFO queue that can be locked
 * until a real-time deadline, and one more lock covers all groups. AppendMsg stamps each message
 * with a rising sequence number. ExecuteAll then keeps asking ExecuteEarliest for the unlocked
 * group whose head has the smallest number, so ready messages run in overall append order while
 * locked groups hold theirs back. The group table is built lazily by the first group lookup, which
 * also registers the object for the per-frame Update that retries pending messages.
 */
namespace MelteNo
{
    //Group 的消息有顺序
    public class MessageGroup: ObneBex.ICCSelectorProtocol, System.IDisposable
    {
		/// <summary>
		/// When false, Update skips dispatch, and queued messages run only from AppendMsg or an
		/// explicit ExecuteAll call.
		/// </summary>
		public bool executeInUpdate = true;
        public struct MessageItem
        {
            public string id;
            public object msg;
            /// <summary>
            /// Global append order starting at 1; GetNextSeq uses 0 to mean "nothing ready", so 0
            /// is never a real sequence.
            /// </summary>
            internal int seq;

        }
        public class Group
        {
            /// <summary>
            /// Deadline for this group only, in realtimeSinceStartup seconds; 0 means unlocked, and
            /// the group is held while this value is at or above the check time.
            /// </summary>
            float unlockTime;
            MessageGroup msgGroup;
            string name;
            System.Collections.Generic.List<MessageItem> queue = new System.Collections.Generic.List<MessageItem>();

            public Group(string name, MessageGroup msgGroup)
            {
                this.name = name;
                this.msgGroup = msgGroup;
            }

            public void Clear()
            { 
                unlockTime = 0;
                queue.Clear();
            }
            internal void CheckExecute(float now)
            {
                while (msgGroup.unlockTime < now && unlockTime< now &&  queue.Count > 0)
                {
                    MessageItem item = queue[0];
                    queue.RemoveAt(0);
                    msgGroup.executer(item.id, item.msg);
                }
            }

            internal bool IsLocked(float now)
            {
                return msgGroup.unlockTime >= now || this.unlockTime >= now;
            }

            /// <summary>
            /// Returns the head's sequence only when neither lock blocks at time now. With now =
            /// float.MaxValue (immediate mode), every finite deadline is below it, so locks are
            /// ignored.
            /// </summary>
            internal int GetNextSeq(float now)
            {
                if (msgGroup.unlockTime < now && unlockTime<now && queue.Count>0)
                {
                    return queue[0].seq;
                }
                else {
                    return 0;
                }
            }


            //执行消息，
            internal void ExecuteNext()
            {
                // The item is removed before the callback runs, so a handler that appends to this
                // group does not see it again.
                MessageItem item = queue[0];
                queue.RemoveAt(0);
                msgGroup.executer(item.id, item.msg);

            }

            internal void append(MessageItem item)
            {
                queue.Add(item);
            }

            internal void lockQueue(float timeout)
            {
                ElteZo.Diagnostic.Assert(timeout > 0);
                // Example: called at 10.0 with timeout 2, this gives unlockTime 12.0, and the
                // group dispatches again only once the check time exceeds 12.0.
                this.unlockTime = UnityEngine.Time.realtimeSinceStartup + timeout;
            }

            internal void unlockQueue()
            {
                unlockTime = 0;
            }

            internal bool IsLocked()
            { 
                return UnityEngine.Time.realtimeSinceStartup < unlockTime;
            }
        }


        /// <summary>
        /// Caps dispatches per ExecuteAll call, so a handler that keeps appending messages cannot
        /// spin the loop indefinitely.
        /// </summary>
        const int MAX_EXECUTE_COUNT = 10000;
        int seqCounter = 0;
        System.Collections.Generic.Dictionary<string, Group> groups;

        System.Action<string, object> executer;

        float unlockTime;

        static MessageGroup _appMessageGroup;

        /// <summary>
        /// Creates the shared instance lazily without initialising it; the group table and Update
        /// registration come with its first group lookup.
        /// </summary>
        public static MessageGroup GetApplicationMessageGroup()
        {
            if (_appMessageGroup == null) {
                _appMessageGroup = new MessageGroup();
            }
            return _appMessageGroup;
        }

        void Init()
        {
            if (groups!=null) {
                throw new System.Exception("init fail ! group is not null");
            }
            groups = new System.Collections.Generic.Dictionary<string,MessageGroup.Group>();
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().ScheduleUpdateForTarget(this,0,false);
        }

        public void Dispose()
        {
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().UnscheduleAllForTarget(this);
        }

        public void SetExecuter(System.Action<string, object> executer) { 
            this.executer = executer;
        }

		/// <summary>
		/// Clears each group's queue and own lock, but leaves the shared lock and the sequence
		/// counter as they are.
		/// </summary>
		public void ResetAll()
		{
			if(groups != null)
			{
				foreach (var group in groups.Values) {
	                group.Clear();
	            }
			}
		}

        public void DefineMsgGroup(string groupName)
        {
            getGroup(groupName);
        }

        public void LockGroup(string groupName, float timeout) { 
            var group = getGroup(groupName);
            // A zero or negative timeout means lock until UnlockGroup; half of float.MaxValue
            // keeps now + timeout finite.
            if (timeout <= 0) {
                timeout = float.MaxValue / 2;
            }
            group.lockQueue(timeout);
        }

        public void LockAllGroup(float timeout) {
            ElteZo.Diagnostic.Assert(timeout > 0);
            this.unlockTime = UnityEngine.Time.realtimeSinceStartup+timeout;
        }

        public void UnlockAllGroup() {
            this.unlockTime = 0;
        }

        public bool IsAllGroupLocked() {
            return UnityEngine.Time.realtimeSinceStartup<unlockTime;
        }

        public bool IsGroupLocked(string name) {
            return getGroup(name).IsLocked();
        }

        public void UnlockGroup(string groupName)
        { 
            getGroup(groupName).unlockQueue();
        }

        public void AppendMsg(string groupName, string id,object msg)
        {
            var group = getGroup(groupName);
            seqCounter++;
            group.append(new MessageItem { id = id, msg = msg, seq = seqCounter });
            // Dispatches whatever is already unlocked, so a message for an unlocked group usually
            // runs inside this call rather than on the next frame.
            ExecuteAll(false);
        }

        /// <summary>
        /// Scans every group and picks the ready head with the smallest sequence. Example: group a
        /// holds seq 1 but is locked, b holds seq 2 and c holds seq 3; b runs first, then c, and
        /// seq 1 waits until a unlocks.
        /// </summary>
        bool ExecuteEarliest(float time)
        {
            Group group = null;
            int seq = int.MaxValue;
            foreach (var g in groups.Values)
            {
                int curSeq = g.GetNextSeq(time);
                if (curSeq > 0 && curSeq<seq) {
                    seq = curSeq;
                    group = g;
                }
            }
            if (group != null)
            {
                group.ExecuteNext();
                return true;
            }
            else {
                return false;
            }
        }
        public void ExecuteAll(bool immediate)
        {
            if (groups == null) {
                return;
            }
            // Immediate mode uses float.MaxValue as the check time, which exceeds every deadline,
            // including the "until unlocked" value from LockGroup, so everything queued is
            // flushed.
            var time = float.MaxValue;
            if(!immediate)
            {
                time = UnityEngine.Time.realtimeSinceStartup;
            }
            
            if (this.unlockTime < time) {
                int counter = MAX_EXECUTE_COUNT;
                do {
                    if (!ExecuteEarliest(time)) {
                        break;
                    }
                } while ((counter--) > 0);
                if (counter == 0) {
                    ElteZo.Diagnostic.Error("Execute out of counter");
                }
            }
        }

        #region ObneBexBehaviour.ICCSelectorProtocol

        public void Update(float dt)
        {
            if(executeInUpdate)
            {
                ExecuteAll(false);
            }
        }

        #endregion

        void CheckInit()
        {
            if (groups == null) {
                Init();
            }
        }
        Group getGroup(string groupName)
        {
            CheckInit();
            Group group = null;
            if(!groups.TryGetValue(groupName,out group))
            {
                // Enforces the call order: SetExecuter must come before the first use of a new
                // group name.
                ElteZo.Diagnostic.Assert(this.executer != null, "this.executer is null!! call SetExecuter first");
                group = new Group(groupName, this);
                groups.Add(groupName,group);
            }
            return group;
        }
    }
}
