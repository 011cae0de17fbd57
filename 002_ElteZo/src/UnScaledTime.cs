/*
 * Provides a time and a per-frame delta taken from Time.realtimeSinceStartup, so both ignore
 * Time.timeScale. In play mode, the first read creates a "_UnScaledTime" object that is kept
 * across scene loads, and its Update refreshes both values once per frame. Outside play mode, time
 * returns the real clock and deltaTime returns 0.
 */
using UnityEngine;

public class UnScaledTime : MonoBehaviour
{
    static UnScaledTime Instance;

    public static float time
    {
        get
        {
            if (!Application.isPlaying)
            {
                return Time.realtimeSinceStartup;
            }

            if (Instance == null)
            {
                Spawn();
            }

            return Instance.RealTime;
        }
    }

    public static float deltaTime
    {
        get
        {
            if (!Application.isPlaying)
            {
                return 0;
            }

            if (Instance == null)
            {
                Spawn();
            }

            return Instance.RealDeltaTime;
        }
    }


    static void Spawn()
    {
        var instanceObj = new GameObject("_UnScaledTime");
        DontDestroyOnLoad(instanceObj);

        Instance = instanceObj.AddComponent<UnScaledTime>();
        Instance.RealTime = Time.realtimeSinceStartup;
    }


    private float RealTime;
    private float RealDeltaTime;


    void Update()
    {
        float curTime = Time.realtimeSinceStartup;
        // The delta is clamped to at most 1, so a 3 s stall reports 1.
        RealDeltaTime = Mathf.Clamp01(curTime - RealTime);
        RealTime = curTime;
    }
}
