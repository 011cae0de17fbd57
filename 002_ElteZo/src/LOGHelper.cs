/*
 * Static methods for error, plain and warning logs; each body is empty.
 */
using UnityEngine;

public class LOGHelper
{
	public static void LogError(string s)
	{
	}
	
	public static void Log(string s)
	{
	}

	public static void LogWarning(string s)
	{
	}
}
