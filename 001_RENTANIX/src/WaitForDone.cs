/*
 * Holds progress counters and a completion callback for a CustomWaitFor wait.
 */
using UnityEngine;

namespace RENTANIX {
    public class WaitForDone : CustomWaitFor<WaitForDone> {

        public float total;
        public float progress;
        public ulong totalBytes;
        public ulong progressBytes;

        public System.Action onComplete;

        /// <summary>
        /// Gives 0 when total is 0 instead of dividing; for example, progress 1 of total 4 gives
        /// 0.25.
        /// </summary>
        public float value => total == 0 ? 0 : progress / total;

        /// <summary>
        /// 清空操作，方便对象池操作
        /// </summary>
        public override void Clear() {
            base.Clear();
            total = 0;
            progress = 0;
            totalBytes = 0;
            progressBytes = 0;
            onComplete = null;
        }

    }
}
