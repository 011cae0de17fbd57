/*
 * Animates a RectTransform's sizeDelta to the requested size over effectTime with DOTween. It
 * raises onSize first and calls DoSetSizeComplete when the tween ends; with no rectTransform, only
 * onSize fires.
 */
using UnityEngine;

using DG.Tweening;
using UnityEngine.Rendering;
namespace RENTANIX
{
	public class SlideSizeEffect : BaseSizeEffect
	{		
		[SerializeField] public float effectTime = 0.5f;//动画时间
		public Ease easeType = Ease.OutQuad;//动画插值曲线

		protected override void DoSetSize(Vector2 pos)
		{
			onSize.Invoke();
			if (rectTransform != null) {
				// SetOptions(false) turns off snapping to whole numbers, so the size changes
				// smoothly.
				DOTween.To(() => {return rectTransform.sizeDelta;}, x => {rectTransform.sizeDelta = x;}, pos, effectTime).SetOptions(false).SetTarget(rectTransform).OnComplete(DoSetSizeComplete).SetEase(easeType);
			}
		}
	}
}
