/*
 * Adapts three optional delegates to the DownloadListener interface so callers can pass lambdas
 * instead of writing a listener class. Each notify method does nothing if its delegate is null.
 * Otherwise it either calls the delegate directly on the calling thread, which is a download
 * worker, or, while RunInMainThread is true (the default), queues the call through SystemManager
 * so it runs on Unity's main thread. Queued calls capture their arguments at the time of the call,
 * so a later progress report cannot change an earlier one.
 */
using UnityEngine;
using System;

namespace ElteZo
{
    public class DownloadListenerWrapper : DownloadListener
    {

        public Action<int, int, string> funcNotifyDownloadStart;
        public Action<int, int, int> funcNotifyDownloadProgress;
        public Action<int, int, string> funcNotifyDownloadEnd;

        /// <summary>
        /// Clear this before any notification to receive callbacks on the worker thread. Code
        /// running there must not touch Unity objects.
        /// </summary>
        public bool RunInMainThread = true;

        /// <summary>
        /// Any argument may be null to skip that event. Assigning again replaces all three
        /// delegates at once.
        /// </summary>
        public void setDownloadListenerAction(Action<int, int, string> funcNotifyDownloadStart, Action<int, int, int> funcNotifyDownloadProgress, Action<int, int, string> funcNotifyDownloadEnd)
        {
            this.funcNotifyDownloadStart = funcNotifyDownloadStart;
            this.funcNotifyDownloadProgress = funcNotifyDownloadProgress;
            this.funcNotifyDownloadEnd = funcNotifyDownloadEnd;
        }

        public void notifyDownloadStart(int downloadedCount, int totalSize, string des)
        {
            if (funcNotifyDownloadStart != null)
            {
                if (RunInMainThread)
                {
                    SystemManager.GetInstance().AddTaskInMainThread(() =>
                    {
                        funcNotifyDownloadStart(downloadedCount, totalSize, des);
                    });
                }
                else
                {
                    funcNotifyDownloadStart(downloadedCount, totalSize, des);
                }
            }
        }
        public void notifyDownloadProgress(int downloadedCount, int totalSize, int speed)
        {
            if (funcNotifyDownloadProgress != null)
            {
                if (RunInMainThread)
                {
                    SystemManager.GetInstance().AddTaskInMainThread(() =>
                    {
                        funcNotifyDownloadProgress(downloadedCount, totalSize, speed);
                    });
                }
                else
                {
                    funcNotifyDownloadProgress(downloadedCount, totalSize, speed);
                }
            }
        }
        public void notifyDownloadEnd(int downloadedCount, int totalSize, string des)
        {
            if (funcNotifyDownloadEnd != null)
            {
                if (RunInMainThread)
                {
                    SystemManager.GetInstance().AddTaskInMainThread(() =>
                    {
                        funcNotifyDownloadEnd(downloadedCount, totalSize, des);
                    });
                }
                else
                {
                    funcNotifyDownloadEnd(downloadedCount, totalSize, des);
                }
            }
        }

    }
}
