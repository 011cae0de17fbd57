/*
 * Animates all children of a list container in and out with slides and fades staggered by sibling
 * order. InitSize captures the children's rest positions once, on the first show or hide. Each
 * transition positions or fades every recorded child and tweens them with DOTween. It first
 * cancels the opposite direction's pending completion, then schedules its own with Invoke for when
 * the last child finishes.
 */
using DG.Tweening;

using UnityEngine;

namespace RENTANIX
{
    public class ListSlideShowHideEffect : BaseShowHideEffect
    {
        public enum EndEffect
        {
            Back,
            Front
        }

        public EndEffect endEffect = EndEffect.Back;
        public float showTime = 0.3f;
        public Ease showEase = Ease.OutQuad;
        public float hideTime = 0.3f;
        public Ease hideEase = Ease.OutQuad;
        public float offsetAlpha = 1f;
        public float delay = 0.08f;
        public Vector2 offsetPos = Vector2.zero;
        private bool _isInit;
        /// <summary>
        /// Indexed by sibling order; children beyond its length, such as ones added after the first
        /// call, are left out of the tweens.
        /// </summary>
        private Vector2[] _startPos;

        private void InitSize()
        {
            if (!_isInit)
            {
                _isInit = true;
                // Later calls reuse this array, so positions are never re-read even if the layout
                // moves.
                _startPos = new Vector2[transform.childCount];

                for (int i = 0; i < transform.childCount; i++)
                {
                    _startPos[i] = transform.GetChild(i).localPosition;
                }
            }
        }

        protected override void DoShow()
        {
            InitSize();
            gameObject.SetActive(true);
            // Stops a pending hide completion so an interrupted hide does not report after this
            // show starts.
            CancelInvoke("OnHideTweenComplete");
            RectTransform t = transform as RectTransform;

            if (t.childCount == 0)
            {
                OnShowTweenComplete();
                return;
            }

            // With no offset and no fade there is nothing to tween, so the show completes at once.
            if (offsetPos == Vector2.zero && offsetAlpha == 1)
            {
                OnShowTweenComplete();
                return;
            }

            if (offsetPos != Vector2.zero)
            {
                // Each child jumps to its rest position plus offsetPos and slides back. Child i
                // waits i × delay, so with 0.08 the fourth child starts 0.24 s after the first.
                for (int i = 0; i < t.childCount; i++)
                {
                    if (i < _startPos.Length)
                    {
                        Transform c = t.GetChild(i);
                        Vector2 pos = _startPos[i];
                        c.localPosition = new Vector3(pos.x + offsetPos.x, pos.y + offsetPos.y);
                        c.DOLocalMove(pos, showTime).SetDelay(i * delay).SetEase(showEase);
                    }
                }
            }

            if (offsetAlpha != 1)
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    if (i < _startPos.Length)
                    {
                        Transform c = t.GetChild(i);
                        CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(c.gameObject);
                        // Each child's alpha is reset to offsetAlpha and tweened to 1 with the
                        // same stagger.
                        ui.alpha = offsetAlpha;
                        DOTween.To(() =>
                        {
                            return ui.alpha;
                        }, (pNewValue) =>
                        {
                            ui.alpha = pNewValue;
                        }, 1, showTime).SetDelay(i * delay).SetEase(showEase);
                    }
                }
            }

            // Timed to the last child: 5 children with showTime 0.3 and delay 0.08 give 0.3 + 4 ×
            // 0.08 = 0.62 s. The count includes every current child, even ones without a recorded
            // position.
            Invoke("OnShowTweenComplete", showTime + (t.childCount - 1) * delay);
        }

        private void OnShowTweenComplete()
        {
            DoShowComplete();
        }

        protected override void DoHide()
        {
            InitSize();

            // A container that is inactive in the hierarchy returns without reporting hide
            // completion.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            CancelInvoke("OnShowTweenComplete");
            RectTransform t = transform as RectTransform;

            if (t.childCount == 0)
            {
                OnHideTweenComplete();
                return;
            }

            if (offsetPos == Vector2.zero && offsetAlpha == 1)
            {
                OnHideTweenComplete();
                return;
            }

            if (offsetPos != Vector2.zero)
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    if (i < _startPos.Length)
                    {
                        Transform c = t.GetChild(i);
                        Vector2 pos = _startPos[i];

                        // Back returns each child to where the show started it (rest + offsetPos),
                        // and Front carries it past the rest position to rest - offsetPos.
                        if (endEffect == EndEffect.Back)
                        {
                            pos = new Vector3(pos.x + offsetPos.x, pos.y + offsetPos.y);
                        }
                        else
                        {
                            pos = new Vector3(pos.x - offsetPos.x, pos.y - offsetPos.y);
                        }

                        c.DOLocalMove(pos, hideTime).SetDelay(i * delay).SetEase(hideEase);
                    }
                }
            }

            if (offsetAlpha != 1)
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    if (i < _startPos.Length)
                    {
                        Transform c = t.GetChild(i);
                        CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(c.gameObject);
                        // Fades from whatever alpha the child has now down to offsetAlpha, without
                        // resetting it first.
                        DOTween.To(() =>
                        {
                            return ui.alpha;
                        }, (pNewValue) =>
                        {
                            ui.alpha = pNewValue;
                        }, offsetAlpha, hideTime).SetDelay(i * delay).SetEase(hideEase);
                    }
                }
            }

            // Same timing rule as the show path, using hideTime for the last child's tween.
            Invoke("OnHideTweenComplete", hideTime + (t.childCount - 1) * delay);
        }

        private void OnHideTweenComplete()
        {
            DoHideComplete();
        }
    }
}
