/*
 * Passes particle collisions, with the other GameObject involved, on to the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class ParticleCollisionNotifier : EventNotifier
	{
		protected void OnParticleCollision(GameObject other)
		{
			this.binder.proxy.OnParticleCollision(other);
		}
	}
}
