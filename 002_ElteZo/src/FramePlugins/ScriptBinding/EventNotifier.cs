/*
 * Base for components that relay Unity messages; every subclass dereferences binder, so it must be
 * assigned first.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public abstract class EventNotifier : MonoBehaviour
	{
		public ScriptBehaviourBinder binder;
	}
}
