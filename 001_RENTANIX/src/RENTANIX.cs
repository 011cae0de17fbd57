/*
 * Holds an empty static Init; calling it has no effect.
 */
using UnityEngine;


namespace RENTANIX
{
	public class RENTANIX
	{
		public static void Init()
		{
		}
	}
}
