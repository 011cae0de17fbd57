/*
 * Runs as a worker thread's job and downloads fragments from the shared FlagmentManager until none
 * is free or the manager is closed. Each fragment is fetched, downloaded with a fresh
 * HttpDownloader, and then released whether or not it succeeded. The task listener is told about
 * the start and end of each fragment and of the task. Consecutive failures are counted. Each
 * failure causes a one-second pause, and the sixteenth failure in a row is reported to the
 * exception listener, which ends the loop. The task-end notification is sent on every exit path,
 * and the service relies on it to detect completion.
 */
using UnityEngine;
using System;

namespace ElteZo
{
    public class DownloadTask : ITask
    {
        private string fileURL;
        private string savePath;
        private FlagmentManager flagmentManager;
        private TaskListener taskListener;
        private ExceptionListener exceptionListener;

        public DownloadTask(string _fileURL, string _savePath, FlagmentManager _flagmentManager, TaskListener _taskListener, ExceptionListener _exceptionListener)
        {
            fileURL = _fileURL;
            savePath = _savePath;
            flagmentManager = _flagmentManager;
            taskListener = _taskListener;
            exceptionListener = _exceptionListener;
        }

        public void run()
        {
            if (taskListener != null)
            {
                taskListener.notifyTaskStart(this);
            }
            int errorCount = 0;
            // Exit is checked once per fragment, so close() stops the task after the fragment it
            // is currently downloading.
            while (!flagmentManager.Exit)
            {

                long beginTime = System.DateTime.Now.Ticks;

                DownFlagment downFlagment = flagmentManager.fetchNextFlagment();

                // Null also comes back when every unfinished fragment is held by another task.
                // This task then ends early while the others keep running.
                if (downFlagment == null)
                {
                    Diagnostic.Log("task over, ready exit!");
                    break;
                }

                if (taskListener != null)
                {
                    taskListener.notifyFlagmentStart(downFlagment);
                }

                Diagnostic.Log("start a flagment task");

                bool result = false;
                HttpDownloader httpDownloader = new HttpDownloader();

                try
                {
                    // An exception counts as a failure because result stays false.
                    result = httpDownloader.startDownloadFile(fileURL, savePath, downFlagment, flagmentManager, exceptionListener);
                }
                catch (Exception e)
                {
                    Diagnostic.Error("[ERROR]startDownloadFile " + e.ToString());
                }

                // The fragment is released before any notification so that a failed fragment can
                // be fetched again by any task. This also keeps the in-progress count correct when
                // notifyTaskEnd checks for completion.
                flagmentManager.releaseFlagment(downFlagment);

                // DateTime ticks are 100 ns, so 10,000,000 ticks make one second.
                int timeCost = (int)(System.DateTime.Now.Ticks - beginTime) / (1000 * 10000);
                if (result == true)
                {
                    // Resetting here makes errorCount count only consecutive failures.
                    errorCount = 0;
                    if (taskListener != null)
                    {
                        taskListener.notifyFlagmentEnd(downFlagment);
                    }
                }
                else
                {
                    errorCount += 1;

                    int sleepTime = timeCost <= 1 ? 1000 : 1000;

                    // The limit is reached on the sixteenth failure in a row. Without an exception
                    // listener the task keeps retrying every second.
                    if (errorCount > 15 && exceptionListener != null)
                    {
                        exceptionListener.notifyDownloadError(0, 0, "网络多次异常，请重试！");
                        break;
                    }
                    else
                    {
                        Diagnostic.Log("DownloadTask run retryTime:" + errorCount + ",sleep time:" + sleepTime);
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                }
            }
            if (taskListener != null)
            {
                taskListener.notifyTaskEnd(this);
            }


        }

    }
}
