/*
 * Slides a UI element in on show and out on hide with DOTween, using positions derived from its
 * own and its parent's rect sizes and pivots. Show first places the element at an entry point,
 * then tweens it to its resting point. Hide tweens it away from wherever it is. Completion goes
 * through DoShowComplete or DoHideComplete, called either from the tween callback or from a timed
 * Invoke. Each path first kills the other's tween and cancels its pending Invoke, so a quick show
 * after a hide, or a hide after a show, takes over cleanly.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Rendering;

namespace RENTANIX
{
	public class SlideShowHideEffect : BaseShowHideEffect
	{
		public enum EffectType
		{
			Current=0,///当前位置进入
			Center,///中心位置进入
			Top,///顶部
			Bottom,///底部
			Left,///左边
			Right,///右边
		}
		public enum EndEffect
		{
			Back,///原位置返回
			Front,///正顶部返回

		}
		/// <summary>
		/// With Back, the element leaves along its entry path (dir = 1). With Front, Current and
		/// Center move by the reversed offset, and the side types stop just inside the parent's
		/// edge, |OffsetY| in from it.
		/// </summary>
		public EndEffect endEffect = EndEffect.Back;
		public float showTime = 0.5f;
		public Ease showEase = Ease.OutQuad;
		public float hideTime = 0.5f;
		public Ease hideEase = Ease.OutQuad;
		public EffectType type = EffectType.Center;
		public float OffsetX = 0f;
		public float OffsetY = 100f;
		/// <summary>
		/// 钉在当前位置
		/// </summary>
		[Tooltip("钉在当前位置")]
		public bool isMaskCurrentPos = true;

		private bool _isInit;
		private Vector2 _startPos;
		private Tweener _moveTweener;

		override protected void DoShow()
		{
			InitSize();
			gameObject.SetActive(true);
			RectTransform parent = transform.parent as RectTransform;
			// Without a RectTransform parent, the element is only activated and no completion is
			// reported.
			if (parent == null) {
				return;
			}
			if (_moveTweener != null) {
				_moveTweener.Kill();
			}
			_moveTweener = null;
			CancelInvoke("OnHideTweenComplete");

			RectTransform current = transform as RectTransform;

			//首先计算出弹窗自身及父对象的大小与轴心偏移
			float sizeDeltaX1 = current.rect.width;
			float sizeDeltaY1 = current.rect.height;
			// The pivot shift turns a pivot away from the centre into a position offset. For
			// example, width 200 with pivot.x 1 gives 100. The parent values use the same formula,
			// because localPosition is measured from the parent's pivot.
			float offsetX1 = current.rect.width * (current.pivot.x - 0.5f);
			float offsetY1 = current.rect.height * (current.pivot.y - 0.5f);
			float sizeDeltaX2 = parent.rect.width;
			float sizeDeltaY2 = parent.rect.height;
			float offsetX2 = sizeDeltaX2 * (parent.pivot.x - 0.5f);
			float offsetY2 = sizeDeltaY2 * (parent.pivot.y - 0.5f);
			// With no offset and an in-place type there is nothing to move, so completion is
			// simply delayed by showTime.
			if (OffsetX == 0 && OffsetY == 0f && (type == EffectType.Current || type == EffectType.Center)) {
				Invoke("OnShowTweenComplete", showTime);
				return;
			}


			float toX = 0f;
			float toY = 0f;
			float fromX = 0f;
			float fromY = 0f;
			// In the branches below, toX/toY hold the entry point and fromX/fromY hold the resting
			// point.
			if (type == EffectType.Current) {
				toX = _startPos.x + OffsetX;
				toY = _startPos.y + OffsetY;
				fromX = _startPos.x;
				fromY = _startPos.y;
			} else if (type == EffectType.Center) {
				toX = OffsetX - offsetX2;
				toX += offsetX1;
				toY = OffsetY - offsetY2;
				toY += offsetY1;
				fromX = -offsetX2;
				fromX += offsetX1;
				fromY = -offsetY2;
				fromY += offsetY1;
			} else if (type == EffectType.Bottom) {
				toX = _startPos.x;
				toY = -sizeDeltaY2 / 2 - offsetY2 - sizeDeltaY1 / 2;
				toY += offsetY1;
				fromX = _startPos.x;
				fromY = -sizeDeltaY2 / 2 - offsetY2 + sizeDeltaY1 / 2;
				fromY += offsetY1;
			} else if (type == EffectType.Top) {
				toX = _startPos.x;
				toY = sizeDeltaY2 / 2 - offsetY2 + sizeDeltaY1 / 2;
				toY += offsetY1;
				fromX = _startPos.x;
				fromY = sizeDeltaY2 / 2 - offsetY2 - sizeDeltaY1 / 2;
				fromY += offsetY1;
			} else if (type == EffectType.Left) {
				toX = -sizeDeltaX2 / 2 - offsetX2 - sizeDeltaX1 / 2;
				toX += offsetX1;
				toY = _startPos.y;
				fromX = -sizeDeltaX2 / 2 - offsetX2 + sizeDeltaX1 / 2;
				fromX += offsetX1;
				fromY = _startPos.y;
			} else if (type == EffectType.Right) {
				toX = sizeDeltaX2 / 2 - offsetX2 + sizeDeltaX1 / 2;
				toX += offsetX1;
				toY = _startPos.y;
				fromX = sizeDeltaX2 / 2 - offsetX2 - sizeDeltaX1 / 2;
				fromX += offsetX1;
				fromY = _startPos.y;
			}
			// The element jumps to the entry point before tweening, so every show starts from the
			// same place.
			gameObject.transform.localPosition = new Vector3(toX, toY, 0);
			_moveTweener = gameObject.transform.DOLocalMove(new Vector3(fromX, fromY, 0), showTime).OnComplete(OnShowTweenComplete).SetEase(showEase);
		}

		private void OnShowTweenComplete()
		{
			_moveTweener = null;
			DoShowComplete();
		}

		override protected void DoHide()
		{
			InitSize();
			// An inactive element is left as it is and no completion is reported.
			if (!gameObject.activeInHierarchy) {
				return;
			}
			if (_moveTweener != null) {
				_moveTweener.Kill();
			}
			_moveTweener = null;
			CancelInvoke("OnShowTweenComplete");

			RectTransform transTransform = transform as RectTransform;
			float tw = transTransform.rect.width;
			float th = transTransform.rect.height;
			// Here ty is the horizontal pivot shift and tx the vertical one, matching
			// offsetX1/offsetY1 in DoShow.
			float ty = transTransform.rect.width * (transTransform.pivot.x - 0.5f);
			float tx = transTransform.rect.height * (transTransform.pivot.y - 0.5f);
			RectTransform parent = transform.parent as RectTransform;
			float pw = parent.rect.width;
			float ph = parent.rect.height;
			float px = pw * (parent.pivot.x - 0.5f);
			float py = ph * (parent.pivot.y - 0.5f);
			// With no offset and an in-place type, completion is only delayed by hideTime.
			if (OffsetX == 0 && OffsetY == 0f && (type == EffectType.Current || type == EffectType.Center)) {
				Invoke("OnHideTweenComplete", hideTime);
				return;
			}

			float toX = 0f;
			float toY = 0f;
			int dir = endEffect == EndEffect.Back ? 1 : -1;

			if (type == EffectType.Current) {
				toX = dir * OffsetX + _startPos.x;
				toY = dir * OffsetY + _startPos.y;
			} else if (type == EffectType.Center) {
				toX = dir * OffsetX - px;
				toX += ty;
				toY = dir * OffsetY - py;
				toY += tx;
			} else if (type == EffectType.Bottom) {
				toX = _startPos.x;
				if (endEffect == EndEffect.Back) {
					// Back places the element fully outside the parent's bottom edge. Front stops
					// inside it: for example, parent 1000, element 200 and OffsetY 100 give -500 +
					// 100 + 100 = -300, leaving the bottom 100 above the edge.
					toY = -ph / 2 - th / 2 - py;
				} else {
					toY = -ph / 2 + th / 2 + Mathf.Abs(OffsetY) - py;
				}
				toY += tx;
			} else if (type == EffectType.Top) {
				toX = _startPos.x;
				if (endEffect == EndEffect.Back) {
					toY = ph / 2 + th / 2 - py;
				} else {
					toY = ph / 2 - th / 2 - Mathf.Abs(OffsetY) - py;
				}
				toY += tx;
			} else if (type == EffectType.Left) {
				if (endEffect == EndEffect.Back) {
					toX = -pw / 2 - tw / 2 - px;
				} else {
					toX = -pw / 2 + tw / 2 + Mathf.Abs(OffsetY) - px;
				}
				toX += ty;
				toY = _startPos.y;
			} else if (type == EffectType.Right) {
				if (endEffect == EndEffect.Back) {
					toX = pw / 2 + tw / 2 - px;
				} else {
					toX = pw / 2 - tw / 2 - Mathf.Abs(OffsetY) - px;
				}
				toX += ty;
				toY = _startPos.y;
			}
			// Unlike DoShow, there is no jump first; the element slides from its current spot,
			// including a point partway through a show.
			_moveTweener = gameObject.transform.DOLocalMove(new Vector3(toX, toY, 0), hideTime).OnComplete(OnHideTweenComplete).SetEase(hideEase);
		}

		private void OnHideTweenComplete()
		{
			_moveTweener = null;
			DoHideComplete();
		}

		private void InitSize()
		{
			// Re-reading here lets a moved element show or hide relative to its new spot when
			// pinning is off.
			if (!_isInit || !isMaskCurrentPos) {
				_isInit = true;
				_startPos = new Vector2(transform.localPosition.x, transform.localPosition.y);
			}
		}
	}
}
