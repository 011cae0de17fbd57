/*
 * Fades the object in and out by tweening its CanvasGroup alpha with DOTween. Completion is
 * reported when each tween ends, or at once when there is nothing to fade.
 */
using DG.Tweening;

using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 淡入淡出
    /// </summary>
    public class FadeShowHideEffect : BaseShowHideEffect
    {
        public float normalAlpha = 1;
        public float showTime = 0.5f;
        public float showAlpha = 0.2f;
        public Ease showEase = Ease.OutQuad;
        public float hideTime = 0.5f;
        public float hideAlpha = 0.2f;
        public Ease hideEase = Ease.OutQuad;

        protected override void DoShow()
        {
            gameObject.SetActive(true);
            CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(gameObject);

            // Skipped only when the group is already at normalAlpha and showAlpha equals it.
            // Otherwise alpha jumps to showAlpha and tweens back, for example from 0.2 to 1 over
            // 0.5 s, before DoShowComplete runs.
            if (ui.alpha != normalAlpha || showAlpha != normalAlpha)
            {
                ui.alpha = showAlpha;
                DOTween.To(() =>
                {
                    return ui.alpha;
                }, (pNewValue) =>
                {
                    ui.alpha = pNewValue;
                }, normalAlpha, showTime).OnComplete(DoShowComplete).SetEase(showEase);
            }
            else
            {
                DoShowComplete();
            }
        }

        protected override void DoHide()
        {
            CanvasGroup ui = RENTANIXTool.GetComponent<CanvasGroup>(gameObject);

            // Hide starts from the current alpha rather than a fixed value and completes at once
            // when that already equals hideAlpha. This method does not deactivate the object.
            if (hideAlpha != ui.alpha)
            {
                DOTween.To(() =>
                {
                    return ui.alpha;
                }, (pNewValue) =>
                {
                    ui.alpha = pNewValue;
                }, hideAlpha, hideTime).OnComplete(DoHideComplete).SetEase(hideEase);
            }
            else
            {
                DoHideComplete();
            }
        }
    }
}
