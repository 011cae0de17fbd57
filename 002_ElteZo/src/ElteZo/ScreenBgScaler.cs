/*
 * Stretches its RectTransform sideways past the screen edges on special screens, and puts the
 * saved offsets back on normal ones.
 */
using UnityEngine;

namespace ElteZo
{ 
    public class ScreenBgScaler : SpecialScreenAdapter
    {
        private Vector2 offsetMin_old;
        private Vector2 offsetMax_old;

        public override void ProcessSpecialScreen(SpecialScreenType screenType,SafeArea safeArea)
        {
            if (screenType == SpecialScreenType.Normal)
            {
                RestoreBgScale();
                return;
            }

            SetupBgScale(safeArea);
        }

        public void SetupBgScale(SafeArea safeArea)
        {
            RectTransform rt = this.gameObject.GetComponent<RectTransform>();
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            // The offsets are saved before widening. For example, with the iPhone_X margins of 61
            // and saved offsets of zero, offsetMin.x becomes -61 and offsetMax.x becomes 61.
            offsetMin_old = rt.offsetMin;
            offsetMax_old = rt.offsetMax;
            rt.offsetMin = new Vector2(-safeArea.left + offsetMin_old.x,offsetMin_old.y);
            rt.offsetMax = new Vector2(safeArea.right + offsetMax_old.x,offsetMax_old.y);
        }

        public void RestoreBgScale()
        {
            RectTransform rt = this.gameObject.GetComponent<RectTransform>();
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            // If SetupBgScale never ran, the saved fields are zero vectors.
            rt.offsetMin = offsetMin_old;
            rt.offsetMax = offsetMax_old;
        }
    }
}
