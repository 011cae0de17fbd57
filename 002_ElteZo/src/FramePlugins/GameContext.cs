/*
 * Unity component exposing Inspector-set transforms for cameras, UI and pop lists, loading stage
 * and pools; logs itself through Diagnostic on Start.
 */
using UnityEngine;
using ElteZo;

namespace FramePlugins
{
	public class GameContext : MonoBehaviour
	{
		public Transform UICamera;

		public Transform PopList;

		public Transform UIList;

		public Transform GuideCamera;

		public Transform LoginMainStageLoading;

		public Transform CommonAwardPool;

		public Transform MapGarbagePool;

		public void Start()
		{
			Diagnostic.Log("GameContext:Start" + this);
		}
	}
}
