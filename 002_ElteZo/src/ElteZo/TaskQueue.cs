/*
 * Runs queued callbacks from LateUpdate within a time budget. taskList stays sorted by descending
 * priority number and tasks are taken from its end, so lower numbers run first and equal
 * priorities run in posting order. A task whose Unity object is null or destroyed is dropped
 * without running.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public class TaskQueue
    {
        public const int PRIORITY_HIGHEST = 0;
        public const int PRIORITY_NORMAL = 100;
        public const int PRIORITY_LOW = 200;

        private struct Task
        {
            public Object unityObj;//对象到期取消任务，保留该条为指向Unity对象的引用
            public System.Action action;
            public string name;
            public int priority;
        }

        private List<Task> taskList = new List<Task>();
        private float CurrUpdateTime = 0.0f;//更新帧  

        public void PostTask(UnityEngine.Object lifeCircleTarget, string name, System.Action job, int priority = PRIORITY_NORMAL)
        {
            AddTaskToQueue(new Task()
            {
                unityObj = lifeCircleTarget,
                name = name,
                action = job,
                priority = priority
            });
        }

        /// <summary>
        /// Inserts before the first task whose priority number is equal or lower. Posting a and
        /// then b at 100 gives [b, a], so a sits at the end and runs first; a task at priority 0 is
        /// appended and runs before both.
        /// </summary>
        private void AddTaskToQueue(Task job)
        {
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].priority <= job.priority)
                {
                    taskList.Insert(i, job);
                    return;
                }
            }

            taskList.Add(job);
        }

        /// <summary>
        /// The budget is 80% of one frame at targetFrameRate, capped at 60 and set to 60 when
        /// unset: 30 fps gives about 26.7 ms. startTime is moved back by the time since the
        /// previous LateUpdate, so after a slow frame only the one task that always runs before the
        /// check may get to run.
        /// </summary>
        private void ExecuteTasks(float elapsedTime)
        {
            int frame = Application.targetFrameRate;
            if (frame <= 0 || frame > 60)
                frame = 60;

            float FrameTime = 1f / frame * 0.8f;

            float startTime = Time.realtimeSinceStartup - elapsedTime;
            while (taskList.Count > 0)
            {
                ExecuteOneTask();
                if ((startTime + FrameTime) < Time.realtimeSinceStartup)
                    break;
            }
        }

        private void ExecuteOneTask()
        {
            int index = taskList.Count;
            Task job = taskList[index - 1];
            taskList.RemoveAt(index - 1);

            if (job.unityObj)
                job.action();
        }

        internal void LateUpdate()
        {
            if (this.taskList.Count > 0)
                ExecuteTasks(Time.realtimeSinceStartup - CurrUpdateTime);

            CurrUpdateTime = Time.realtimeSinceStartup;
        }
    }
}
