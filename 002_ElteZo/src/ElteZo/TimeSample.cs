/*
 * Measures elapsed real time in seconds. SimpleStart and SimpleStop share one static start time,
 * so nested timings overwrite each other; Start and Stop keep one start time per name and log the
 * elapsed time. The #define applies only to this file, and Start and Stop carry Conditional
 * attributes, so calls from other files compile only where one of the listed symbols is defined.
 */
#define DEBUG_LEVEL_LOG
using System.Collections.Generic;
using System.Diagnostics;

namespace ElteZo
{
    public class TimeSample
    {
        private static Dictionary<string, float> ms_sample_dict = new Dictionary<string, float>();
        private static float ms_begin_time = 0f;

        /// <summary>
        /// 简单开始
        /// </summary>
        public static void SimpleStart()
        {
            ms_begin_time = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 简单结束
        /// </summary>
        /// <returns> 返回从简单开始到现在消耗的时间 </returns>
        public static float SimpleStop()
        {
            return UnityEngine.Time.realtimeSinceStartup - ms_begin_time;
        }

        [Conditional("DEBUG_LEVEL_LOG")]
        [Conditional("DEBUG_LEVEL_WARN")]
        [Conditional("DEBUG_LEVEL_ERROR")]
        public static void Start(string sample_name)
        {
            ms_sample_dict[sample_name] = UnityEngine.Time.realtimeSinceStartup;
        }

        [Conditional("DEBUG_LEVEL_LOG")]
        [Conditional("DEBUG_LEVEL_WARN")]
        [Conditional("DEBUG_LEVEL_ERROR")]
        public static void Stop(string sample_name)
        {
            float time_begin = 0f;
            // Stop keeps the entry, so later Stops for the same name measure from the same Start;
            // a name that was never started logs a miss instead.
            if (ms_sample_dict.TryGetValue(sample_name, out time_begin))
            {
                var consumed_time = UnityEngine.Time.realtimeSinceStartup - time_begin;
                Diagnostic.Log(string.Format("<color=yellow>[{0}] consumed time: {1} </color>", sample_name, consumed_time));
            }
            else
            {
                Diagnostic.Log("<color=red>miss stop match: " + sample_name + "</color>");
            }
        }
    }
}
