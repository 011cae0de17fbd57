/*
 * Static profiling facade offering BeginSample, a formatted BeginSample and EndSample, each of
 * which checks the public static enabled flag first.
 */
using UnityEngine;

namespace RENTANIX
{

public class ProfilerEx
{
    public static bool enabled = true;

    public static void BeginSample(string name)
    {
        if (enabled)
        {
        }
    }

    public static void BeginSample(string formatName, params object[] args)
    {
        if (enabled)
        {
        }
    }

    public static void EndSample()
    {
        if (enabled)
        {
        }
    }
}

}
