/*
 * Exposes a parameterless OnLevelWasLoaded that calls the method of the same name on the binder's
 * proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class LevelLoadNotifier : EventNotifier
	{
		public void OnLevelWasLoaded()
		{
			this.binder.proxy.OnLevelWasLoaded();
		}
	}
}
