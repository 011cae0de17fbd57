/*
 * Serializable per-pool settings: a name, a count limit and an auto-clear time.
 */
using System;
using UnityEngine;

namespace RENTANIX
{
    [Serializable]
    public class PoolSetData
    {
        public string name = null;
        public int maxCount = -1;
        public int autoClearTime = 1500;
    }
}
