/*
 * While enabled, moves this object back and forth around its local position with an endless
 * DOTween loop, and restores that position when disabled.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

using DG.Tweening;

namespace RENTANIX
{
	public class ShakeEffect : MonoBehaviour
	{
		public float time = 1f;///摇摆时间
		public Vector3 breadth = Vector3.zero;///摇摆幅度
		public Ease ease = Ease.InOutQuad;///摇摆曲线
		public LoopType loopType = LoopType.Yoyo;

		private Vector3 _pos;///原始位置
		private Tweener _tweener;///摇摆绑定值

		void OnEnable()
		{
			_pos = transform.localPosition;
			if (breadth != Vector3.zero) {
				// For example, breadth (0,10,0) swings y from 10 below to 10 above the original
				// position.
				transform.localPosition = _pos - breadth;
				_tweener = transform.DOLocalMove(_pos + breadth, time).SetRecyclable();
				_tweener.SetEase(ease).SetLoops(-1, loopType);
			}
		}

		void OnDisable()
		{
			transform.localPosition = _pos;
			_tweener.Kill();
			_tweener = null;
		}
	}
}
