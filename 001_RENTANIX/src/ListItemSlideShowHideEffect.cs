/*
 * Animates a single list entry's first child in and out with a slide and a fade, staggered by the
 * entry's ItemRenderer index. The entry shows itself when the renderer first reports data. Each
 * transition first cancels the other direction's pending completion, then schedules its own with
 * Invoke at the tween time plus the entry's delay.
 */
using DG.Tweening;

using UnityEngine;

namespace RENTANIX
{
    public class ListItemSlideShowHideEffect : BaseShowHideEffect
    {
        /// <summary>
        /// Hide direction: Back slides toward start + offsetPos, where the show began, and Front
        /// slides toward start - offsetPos, past the rest position.
        /// </summary>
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
        /// Rest position of the first child, captured once by InitSize; every show and hide slides
        /// relative to it.
        /// </summary>
        private Vector2 _startPos;
        private ItemRenderer _renderer;
        private object _data;

        protected void Awake()
        {
            _renderer = GetComponent<ItemRenderer>();
            _renderer.onDataChanged.AddListener(OnDateChanged);
        }

        /// <summary>
        /// Show(true) runs only while no non-null data has been stored, so the entry animates in on
        /// its first assignment but not on later data changes.
        /// </summary>
        private void OnDateChanged(object d)
        {
            if (_data == null)
            {
                Show(true);
            }

            _data = d;
        }

        private void InitSize()
        {
            if (!_isInit)
            {
                _isInit = true;

                if (transform.childCount > 0)
                {
                    _startPos = transform.GetChild(0).localPosition;
                }
            }
        }

        protected override void DoShow()
        {
            InitSize();
            gameObject.SetActive(true);
            // Without this, a hide interrupted by a show would still call DoHideComplete after the
            // show began.
            CancelInvoke("OnHideTweenComplete");
            RectTransform t = transform as RectTransform;

            if (t.childCount == 0 || _renderer == null)
            {
                OnShowTweenComplete();
                return;
            }

            // Nothing to animate, so the show completes immediately.
            if (offsetPos == Vector2.zero && offsetAlpha == 1)
            {
                OnShowTweenComplete();
                return;
            }

            if (offsetPos != Vector2.zero)
            {
                Transform c = t.GetChild(0);
                Vector2 pos = _startPos;
                c.localPosition = new Vector3(pos.x + offsetPos.x, pos.y + offsetPos.y);
                // With delay 0.08, index 3 starts 0.24 s after index 0.
                c.DOLocalMove(pos, showTime).SetDelay(_renderer.index * delay).SetEase(showEase);
            }

            if (offsetAlpha != 1)
            {
                Transform c = t.GetChild(0);
                CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(c.gameObject);
                ui.alpha = offsetAlpha;
                DOTween.To(() =>
                {
                    return ui.alpha;
                }, (pNewValue) =>
                {
                    ui.alpha = pNewValue;
                }, 1, showTime).SetDelay(_renderer.index * delay).SetEase(showEase);
            }

            // Completion waits for this entry's delay plus one tween.
            Invoke("OnShowTweenComplete", showTime + _renderer.index * delay);
        }

        private void OnShowTweenComplete()
        {
            DoShowComplete();
        }

        protected override void DoHide()
        {
            InitSize();

            // An entry that is inactive in the hierarchy returns here without reporting hide
            // completion.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            CancelInvoke("OnShowTweenComplete");
            RectTransform t = transform as RectTransform;

            if (t.childCount == 0 || _renderer == null)
            {
                OnHideTweenComplete();
                return;
            }

            // Unlike the show path, a hide with nothing to animate still waits hideTime before
            // completing.
            if (offsetPos == Vector2.zero && offsetAlpha == 1)
            {
                Invoke("OnHideTweenComplete", hideTime);
                return;
            }

            if (offsetPos != Vector2.zero)
            {
                Transform c = t.GetChild(0);
                Vector2 pos = _startPos;
                // Example: with start (0, 0) and offsetPos (200, 0), Back ends at (200, 0) and
                // Front at (-200, 0).
                c.DOLocalMove(endEffect == EndEffect.Back ? pos + offsetPos : pos - offsetPos, hideTime).SetDelay(_renderer.index * delay).SetEase(hideEase);
            }

            if (offsetAlpha != 1)
            {
                Transform c = t.GetChild(0);
                CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(c.gameObject);
                // Fades from the current alpha down to offsetAlpha; unlike show, alpha is not
                // reset first.
                DOTween.To(() =>
                {
                    return ui.alpha;
                }, (pNewValue) =>
                {
                    ui.alpha = pNewValue;
                }, offsetAlpha, hideTime).SetDelay(_renderer.index * delay).SetEase(hideEase);
            }

            // Index 2 with hideTime 0.3 and delay 0.08 completes after 0.3 + 2 × 0.08 = 0.46 s.
            Invoke("OnHideTweenComplete", hideTime + _renderer.index * delay);
        }

        private void OnHideTweenComplete()
        {
            DoHideComplete();
        }
    }
}
