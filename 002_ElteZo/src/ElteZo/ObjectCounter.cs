/*
 * Keeps a per-type count of live instances in two parallel lists. AddInstance and RemoveInstance
 * are compiled in only under one of the DEBUG_LEVEL symbols and ignore calls while Active is
 * false. GetObjectCount sums every type's count; FpsTips shows that total.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

namespace ElteZo
{
    
    public static class ObjectCounter
    {

        private const string c_Tag = "Object";

        // ================================== public

        public static bool Active
        {
            get { return ObjectCounter.s_Active; }
            set { ObjectCounter.s_Active = value; }
        }

        // ================================== public

        [System.Diagnostics.Conditional("DEBUG_LEVEL_LOG")]
        [System.Diagnostics.Conditional("DEBUG_LEVEL_WARN")]
        [System.Diagnostics.Conditional("DEBUG_LEVEL_ERROR")]
        public static void AddInstance(System.Type t)
        {
            if(false == s_Active)
            {
                return;
            }

            // Types are found by linear search. A type seen for the first time is appended with a
            // count of 1.
            if (s_CountersType.Contains(t))
            {
                int idx = s_CountersType.IndexOf(t);
                s_Counters[idx]++;
            }
            else
            {
                s_CountersType.Add(t);
                s_Counters.Add(1);
            }
        }

        [System.Diagnostics.Conditional("DEBUG_LEVEL_LOG")]
        [System.Diagnostics.Conditional("DEBUG_LEVEL_WARN")]
        [System.Diagnostics.Conditional("DEBUG_LEVEL_ERROR")]
        public static void RemoveInstance(System.Type t)
        {
            if (false == s_Active)
            {
                return;
            }
            // A remove for a type never added is ignored. Counts have no floor, so more removes
            // than adds drive a type below zero and lower the total.
            if (s_CountersType.Contains(t))
            {
                int idx = s_CountersType.IndexOf(t);
                s_Counters[idx]--;
            }

        }

        public static int GetObjectCount()
        {
            int count = 0;
            for (int idx = 0; idx < s_Counters.Count; idx++)
            {
                count += s_Counters[idx];
            }

            return count;
        }

        // ================================== private
        private static bool s_Active = true;
        //--------------
        private static List<System.Type> s_CountersType = new List<System.Type>();
        /// <summary>
        /// Entry i holds the count for s_CountersType[i]; both lists only grow, and always
        /// together.
        /// </summary>
        private static List<int> s_Counters = new List<int>();
        private static System.Collections.Hashtable s_RefCounters = new System.Collections.Hashtable();
    }
}
