/*
 * Platform queries and actions that return fixed values: battery Normal at level 100, memory
 * figures of 0, storage sizes of int.MaxValue, network "UNKNOWN" and no video playing. The
 * notification, memory update, video and restart calls do nothing.
 */
using UnityEngine;


public class Native
{
    public enum BatteryState
    {
        Unknown = -1,
        Normal = 0,
        Recharging = 1,
        Full = 2
    }

    public static BatteryState GetBatteryState()
    {
        return BatteryState.Normal;
    }

    public static int GetBatteryLevel()
    {
        return 100;
    }

    public static void ScheduleNativeNotification(int iNotificationId, string pushTitle,
                                                  string strPushMessage, string strParams, long pushTimeInMillSeconds)
    {
    }

    public static void UnscheduleNativeNotification(int iNotificationId)
    {
    }

    public static void UpdateMemInfo()
    {
    }

    public static int GetTotalPssMemory()
    {
        return 0;
    }

    public static int GetOtherPssMemory()
    {
        return 0;
    }

    public static int GetNativePssMemory()
    {
        return 0;
    }

    public static void InitNativeNotification()
    {
    }

    public static long GetAvailableSize(string path)
    {
        // int.MaxValue widened to long, 2147483647 for any path.
        return int.MaxValue;
    }

    public static long GetTotalSize(string path)
    {
        return int.MaxValue;
    }

    public static void PlayVideo(string path)
    {
    }

    public static bool IsPlayingVideo()
    {
        return false;
    }

    public static string GetNetWorkType()
    {
        return "UNKNOWN";
    }

    public static void RestartApplication()
    {            
    }

    public static void SendShareFile(string filePath)
    {
        Application.OpenURL("file:///" + filePath);        
    }
}
