/*
 * Times code either by name or with one shared watch, using System.Diagnostics.Stopwatch and
 * reporting milliseconds. Named watches live in a lazily created dictionary from Start(name) until
 * Stop(name). Stop(name) resets the watch and keeps up to 10 watches in a reuse pool. Calls must
 * pair Start and Stop with the same name, and an unknown name reads as 0.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace RENTANIX
{

public class StopwatchEx
{
    static bool _enabled = true;
    public static bool enabled
    {
        get
        {
            return _enabled;
        }
        set
        {
            if( _enabled = value )
            {
                return ;
            }
            _enabled = value;

            // Switching off stops the shared watch and every named watch, then empties the
            // dictionary and the pool, so later Stop calls return 0.
            if (!_enabled)
            {
                if( null != _stopwatch )
                {
                    _stopwatch.Stop();
                }

                if (null != _dic)
                {
                    foreach (KeyValuePair<string, Stopwatch> kv in _dic)
                    {
                        kv.Value.Stop();
                    }
                    _dic.Clear();
                }
                _pools.Clear();
            }
        }
    }

    private static List<Stopwatch> _pools = new List<Stopwatch>();

    private static Dictionary<string, Stopwatch> _dic;

    public static void Start(string name)
    {
        if (!_enabled)
        {
            return;
        }

        if (null == _dic)
        {
            _dic = new Dictionary<string, Stopwatch>();
        }

        Stopwatch stopWatch;
        // A name that is already running keeps its watch, and Start on a running Stopwatch has no
        // effect, so the first Start's time stands. A new name takes the last pooled watch or a
        // fresh one.
        if (!_dic.TryGetValue(name, out stopWatch))
        {
            if (_pools.Count > 0)
            {
                stopWatch = _pools[_pools.Count - 1];
                _pools.RemoveAt(_pools.Count - 1);
            }
            else
            {
                stopWatch = new Stopwatch();
            }
            _dic[name] = stopWatch;
        }
        stopWatch.Start();//  开始监视代码运行时间
    }

    public static long Stop(string name)
    {
        if (!_enabled)
        {
            return 0;
        }

        if (null == _dic)
        {
            return 0;
        }

        Stopwatch stopWatch;
        if (!_dic.TryGetValue(name, out stopWatch))
        {
            return 0;
        }

        stopWatch.Stop();//  停止监视
        long seconds = stopWatch.ElapsedMilliseconds;
        // The watch is reset before pooling so that a reused watch starts from 0; once 10 watches
        // are pooled, any further one is dropped.
        stopWatch.Reset();
        if (_pools.Count < 10)
        {
            _pools.Add(stopWatch);
        }

        _dic.Remove(name);
        return seconds;
    }

    public static long ElapsedMilliseconds(string name)
    {
        if (!_enabled)
        {
            return 0;
        }

        if (null == _dic)
        {
            return 0;
        }

        Stopwatch stopWatch;
        if (!_dic.TryGetValue(name, out stopWatch))
        {
            return 0;
        }

        // Reads the running watch without stopping or removing it.
        return stopWatch.ElapsedMilliseconds;
    }

    static Stopwatch _stopwatch;

    public static void Start()
    {
        if (!enabled)
        {
            return;
        }

        if (null == _stopwatch)
        {
            _stopwatch = new Stopwatch();
        }
        _stopwatch.Start();//  开始监视代码运行时间
    }

    public static long Stop()
    {
        if (!_enabled)
        {
            return 0;
        }
        if (null == _stopwatch)
        {
            return 0;
        }

        _stopwatch.Stop();//  停止监视
        long seconds = _stopwatch.ElapsedMilliseconds;
        _stopwatch.Reset();
        return seconds;
    }

    /// <summary>
    /// Unlike the other readers, this one does not check the enabled flag.
    /// </summary>
    public static long ElapsedMilliseconds()
    {
        if (null == _stopwatch)
        {
            return 0;
        }

        return _stopwatch.ElapsedMilliseconds;
    }
}

}
