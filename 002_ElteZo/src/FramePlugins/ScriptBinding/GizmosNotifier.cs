/*
 * A notifier type that adds no handlers beyond the inherited binder field.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class GizmosNotifier : EventNotifier
	{

	}
}
