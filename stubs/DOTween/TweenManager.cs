// Stand-in for DOTween's tween manager (DG.Tweening): the active tweens, moved on once per engine frame
// through UnityEngine.Engine.onUpdate by Time.deltaTime. As DOTween's safe mode does, a tween whose target
// object was destroyed or whose getter/setter throws is killed instead of breaking the frame.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
	static class TweenManager
	{
		internal static readonly List<Tween> active = new List<Tween>();

		internal static void Add(Tween t)
		{
			active.Add(t);
			// Off, then on: exactly one subscription, also after the engine dropped its handlers.
			UnityEngine.Engine.onUpdate -= Update;
			UnityEngine.Engine.onUpdate += Update;
		}

		internal static void Remove(Tween t)
		{
			active.Remove(t);
		}

		static void Update()
		{
			float dt = UnityEngine.Time.deltaTime;
			foreach (Tween t in active.ToArray())
			{
				if (!t.active) continue;
				UnityEngine.Object o = t.target as UnityEngine.Object;
				if (t.target is UnityEngine.Object && o == null)
				{
					t.DoKill();
					continue;
				}
				try
				{
					t.Advance(dt);
				}
				catch (Exception e)
				{
					UnityEngine.Debug.LogWarning("DOTween: tween killed after an error in it: " + e);
					t.DoKill();
				}
			}
		}

		// Tweens whose id or target is targetOrId (all tweens when it is null).
		internal static List<Tween> Find(object targetOrId)
		{
			List<Tween> found = new List<Tween>();
			foreach (Tween t in active)
			{
				if (t.active && (targetOrId == null || Equals(t.id, targetOrId) || Equals(t.target, targetOrId))) found.Add(t);
			}
			return found;
		}
	}
}
