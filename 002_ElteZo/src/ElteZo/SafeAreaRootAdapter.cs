/*
 * Fits its object's RectTransform to the screen's safe area using static top and bottom offsets
 * that InitOffset computes. Start applies whatever offsets InitOffset last set, which are zero
 * until it runs.
 */
using UnityEngine;

namespace ElteZo
{
    public class SafeAreaRootAdapter : MonoBehaviour
    {
        public static float offsetTop = 0f;
        public static float offsetBottom = 0f;
        private bool bSeted = false;
        RectTransform _rectTransform;

        public static void InitOffset()
        {
            offsetBottom = 0f;
            // Top comes from the inset above the safe area in pixels; bottom is always zero.
            offsetTop = Screen.height - Screen.safeArea.yMax;

            Diagnostic.Log("SafeAreaRootAdapter  offsetBottom: " + offsetBottom + ",offsetTop:" + offsetTop);
        }

        RectTransform mRectTransform
        {
            get
            {
                if (_rectTransform == null)
                {
                    _rectTransform = gameObject.GetComponent<RectTransform>();
                }

                return _rectTransform;
            }
        }

        void Start()
        {
            Reset();
        }

        public void Reset()
        {
            if (mRectTransform != null)
            {
                mRectTransform.SetTop(offsetTop);
                mRectTransform.SetBottom(offsetBottom);
            }

            // The local position is zeroed even when no RectTransform is found.
            transform.localPosition = Vector3.zero;
        }
    }
}
