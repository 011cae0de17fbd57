using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Drives the shared scheduler (and through it the shared action manager) once per frame with
    /// Time.deltaTime. SystemManager adds it to the application object; if several exist, only one
    /// of them ticks.
    /// </summary>
    public class ObneBexBehaviour : MonoBehaviour
    {
        static CCScheduler s_pScheduler;
        static CCActionManager s_pActionManager;
        static ObneBexBehaviour s_pDriver;

        public static CCScheduler GetSchedulerInstance()
        {
            if (s_pScheduler == null)
            {
                s_pScheduler = new CCScheduler();
            }
            return s_pScheduler;
        }

        /// <summary>
        /// The action manager nodes run their actions on; it is scheduled before every other
        /// target.
        /// </summary>
        public static CCActionManager GetActionManagerInstance()
        {
            if (s_pActionManager == null)
            {
                s_pActionManager = new CCActionManager();
                GetSchedulerInstance().ScheduleUpdateForTarget(s_pActionManager, int.MinValue, false);
            }
            return s_pActionManager;
        }

        void Update()
        {
            if (s_pDriver == null)
            {
                s_pDriver = this;
            }
            if (s_pDriver != this)
            {
                return;
            }
            GetSchedulerInstance().Update(Time.deltaTime);
        }
    }
}
