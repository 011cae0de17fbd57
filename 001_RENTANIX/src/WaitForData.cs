/*
 * Carries a result object for a CustomWaitFor wait. SetData stores it, calls Done with the code
 * and then notifies onData subscribers, and Clear resets both for reuse.
 */
using UnityEngine;

namespace RENTANIX {
    public class WaitForData : CustomWaitFor<WaitForData> {

        public event System.Action<object, int> onData;

        public object data { get; private set; }

        public void SetData(object data, int code = 0) {
            this.data = data;
            Done(code);
            if (onData != null)
                onData(data, code);
        }

        public override void Clear() {
            base.Clear();
            data = null;
            onData = null;
        }

    }
}
