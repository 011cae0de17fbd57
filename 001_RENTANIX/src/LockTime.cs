/*
 * Keeps named locks that expire at a real-time deadline, plus a cached earliest deadline so that
 * the keyless IsLock check can usually answer without scanning. AddLock sets or replaces a key's
 * deadline, UnLock and IsLock(key) remove keys, and FindMinTime rebuilds the cache while purging
 * expired entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
    // 一个带超时的锁
    public class LockTime
    {
        private Dictionary<string, float> _lockMap = new Dictionary<string, float>();
        private List<string> _keys = new List<string>();
        /// <summary>
        /// A value of 0 means no deadline is cached.
        /// </summary>
        private float _minTime;

        /// <summary>
        /// t is seconds from now, added to realtimeSinceStartup; for example, at 10s with t=5 the
        /// lock expires at 15.
        /// </summary>
        public void AddLock(string key, float t = 1000f)
        {
            var tt = Time.realtimeSinceStartup + t;
            if (_minTime == 0f)
            {
                _minTime = tt;
            }
            else
            {
                _minTime = Mathf.Min(_minTime, tt);
            }
            _lockMap[key] = tt;
        }

        public void UnLock(string key)
        {
            if (_lockMap.TryGetValue(key, out var t))
            {
                _lockMap.Remove(key);
                // Only removing the earliest lock can change the minimum, so the rescan is skipped
                // otherwise.
                if (t <= _minTime)
                {
                    FindMinTime();
                }
            }
        }

        public bool IsLock(string key)
        {
            if (_lockMap.TryGetValue(key, out var t))
            {
                var nowTime = Time.realtimeSinceStartup;
                if (t <= nowTime)//lock超时
                {
                    _lockMap.Remove(key);
                    FindMinTime();
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool IsLock()
        {
            if (_lockMap.Count > 0)
            {
                var nowTime = Time.realtimeSinceStartup;
                // While the earliest cached deadline is still in the future and the map is
                // non-empty, at least one lock is live.
                if (_minTime > nowTime)
                {
                    return true;
                }
                else
                {
                    // Otherwise rescan, which drops expired keys, then report whether any remain.
                    FindMinTime();
                    return _lockMap.Count > 0;
                }
            }
            return false;
        }

        public void Clear()
        {
            _lockMap.Clear();
        }

        private void FindMinTime()
        {
            if (_lockMap.Count > 0)
            {
                var nowTime = Time.realtimeSinceStartup;
                _keys.Clear();
                // Reset so the first unexpired deadline seeds the minimum; if every lock has
                // expired it stays 0.
                _minTime = 0f;
                foreach (var pair in _lockMap)
                {
                    var t = pair.Value;
                    if (t <= nowTime)//lock超时
                    {
                        // Expired keys are collected and removed after the loop because the
                        // dictionary cannot be modified while it is being enumerated.
                        _keys.Add(pair.Key);
                    }
                    else if (_minTime == 0f)
                    {
                        _minTime = t;
                    }
                    else
                    {
                        _minTime = Mathf.Min(_minTime, t);
                    }
                }
                for (int i = 0; i < _keys.Count; i++)
                {
                    _lockMap.Remove(_keys[i]);
                }
                _keys.Clear();
            }
        }
    }
}
