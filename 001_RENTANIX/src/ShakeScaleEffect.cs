/*
 * While enabled, pulses this object's local scale around its current value with an endless DOTween
 * loop, and restores that scale when disabled.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using DG.Tweening;

namespace RENTANIX
{
	public class ShakeScaleEffect : MonoBehaviour
	{
		public float time = 1f;///摇摆时间
		public Vector3 breadth = Vector3.zero;///摇摆幅度
		public Ease ease = Ease.InOutQuad;///摇摆曲线
		public LoopType loopType = LoopType.Yoyo;

		private Vector3 _scale;///原始缩放值
		private Tweener _tweener;///摇摆绑定值

		void OnEnable()
		{
			_scale = transform.localScale;
			if (breadth != Vector3.zero) {
				// For example, scale 1 with breadth 0.1 pulses between 0.9 and 1.1.
				transform.localScale = _scale - breadth;
				_tweener = transform.DOScale(_scale + breadth, time).SetRecyclable();
				_tweener.SetEase(ease).SetLoops(-1, loopType);
			}
		}

		void OnDisable()
		{
			transform.localScale = _scale;
			_tweener.Kill();
			_tweener = null;
		}
	}
}
