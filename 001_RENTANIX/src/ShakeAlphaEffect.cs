/*
 * While enabled, loops this object's opacity between its current value and breadth with an endless
 * DOTween tween. An object with no children fades its own Graphic colour; an object with children
 * fades a CanvasGroup obtained through RENTANIXTool.GetComponent. OnEnable records the starting
 * opacity and OnDisable restores it.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

using DG.Tweening;

namespace RENTANIX
{
	public class ShakeAlphaEffect : MonoBehaviour
	{
		public float breadth;///摇摆幅度
		public float time = 1f;///摇摆时间
		public Ease ease = Ease.InOutQuad;///摇摆曲线
		public LoopType loopType = LoopType.Yoyo;

		private float _alpha;///原始透明度
		private Graphic _g;///图像
		private CanvasGroup _gg;
		private Tweener _tweener;///摇摆绑定值

		void Awake()
		{
			if (transform.childCount == 0)
				_g = GetComponent<Graphic>();
			else
				_gg = RENTANIXTool.GetComponent<CanvasGroup>(gameObject);
		}

		void OnEnable()
		{
			if (_g != null) {
				_alpha = _g.color.a;
			} else {
				_alpha = _gg.alpha;
			}
			// No tween is made when breadth already equals the starting opacity, so _tweener is
			// left null in that case.
			if (breadth != _alpha) {
				if (_g != null) {
					_tweener = DOTween.ToAlpha(() => _g.color, x => _g.color = x, breadth, time).SetTarget(_g);
				} else {
					_tweener = DOTween.To(() => _gg.alpha, x => _gg.alpha = x, breadth, time).SetTarget(_gg);
				}
				// Passing -1 loops repeats without end; with Yoyo the alpha swings back and forth
				// between start and breadth instead of jumping back.
				_tweener.SetEase(ease).SetLoops(-1, loopType).SetRecyclable();
			}
		}

		void OnDisable()
		{
			if (_g != null) {
				Color tmp = _g.color;
				tmp.a = _alpha;
				_g.color = tmp;
			} else {
				_gg.alpha = _alpha;
			}
			_tweener.Kill();
			_tweener = null;
		}
	}
}
