using System;
using System.Reflection;
using DG.Tweening;
using RENTANIX;

namespace Game.Tests
{
	/// <summary>
	/// Base of the tests that run RENTANIX's managers. MonoSingleton&lt;T&gt; keeps a static "destroyed" flag once its
	/// instance is gone, and Engine.Reset destroys every instance: without clearing it, each manager's Instance
	/// stays null for the rest of the run.
	/// </summary>
	public abstract class RentanixTest : EngineTest
	{
		protected RentanixTest()
		{
			ClearSingletonFlags();
			DOTween.Kill(null);   // no tween of an earlier test keeps running
		}

		public override void Dispose()
		{
			base.Dispose();
			ClearSingletonFlags();
		}

		static void ClearSingletonFlags()
		{
			foreach (Type t in typeof(GUIManager).Assembly.GetTypes())
			{
				for (Type b = t.BaseType; b != null; b = b.BaseType)
				{
					if (b.IsGenericType && !b.ContainsGenericParameters && b.GetGenericTypeDefinition() == typeof(MonoSingleton<>))
					{
						b.GetField("_isDestroy", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
					}
				}
			}
		}
	}
}
