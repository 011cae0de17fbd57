// Stand-in for DOTween's TweenerCore<T1, T2, TPlugOptions> (DG.Tweening.Core): a tweener that reads its
// start value through a getter and sets each new value through a setter.
using System;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
	{
		public DOGetter<T1> getter;
		public DOSetter<T1> setter;
		public T2 startValue, endValue;
		public TPlugOptions plugOptions;
		// Value between start and end at eased progress e (unclamped: e can pass 1 with Incremental loops).
		internal Func<T2, T2, float, T1> lerp;
		internal Func<T1, T2> toStart;

		internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T2, T2, float, T1> lerp, Func<T1, T2> toStart)
		{
			this.getter = getter;
			this.setter = setter;
			this.endValue = endValue;
			this.duration = duration;
			this.lerp = lerp;
			this.toStart = toStart;
			TweenManager.Add(this);
		}

		internal override void Startup()
		{
			startValue = toStart(getter());
		}

		internal override void Apply(int loop, float pos)
		{
			setter(lerp(startValue, endValue, Progress(loop, pos)));
		}
	}
}
