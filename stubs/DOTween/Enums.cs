// Stand-in for DOTween's (DG.Tweening) Ease and LoopType enums and its delegate types (DOTween is not on NuGet).
// Ease keeps the library's order, as the values are serialized in scenes and prefabs.
namespace DG.Tweening
{
	public enum Ease
	{
		Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
		InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
		InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
		InBounce, OutBounce, InOutBounce
	}

	public enum LoopType { Restart, Yoyo, Incremental }

	public delegate void TweenCallback();
	public delegate void TweenCallback<in T>(T value);
}

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
	public struct FloatOptions { }
	public struct VectorOptions { public bool snapping; }
	public struct ColorOptions { public bool alphaOnly; }
	public struct NoOptions { }
}
