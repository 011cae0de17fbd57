/*
 * Insets a RectTransform's left or right edge by 44 units on very wide screens, choosing the edge
 * from the landscape orientation. Awake saves the original offsetMin and offsetMax and applies the
 * layout. In one-sided mode it also registers CheckeOrientationChange with DelayCall.CallUpdate,
 * which reruns UpateLayout whenever the orientation differs from the one last stored. OnDestroy
 * cancels that registration.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    ///按照实际的长宽比修改偏移,留白在左边或右边 
    /// </summary>
    public class CanvasOffsetAdapter : MonoBehaviour
    {
        [SerializeField] private bool _checkEveryFrame = true;
        /// <summary>
        /// 是否在左右都加上 
        /// </summary>
        [SerializeField] bool _bothSide;
        private ScreenOrientation _orientation;
        private Vector2 _offsetMin;
        private Vector2 _offsetMax;

        protected void Awake()
        {
            RectTransform rectTransform = transform as RectTransform;

            // Only aspect ratios above 2.01 are adjusted: 2436x1125 (about 2.17) is, while
            // 1920x1080 (1.78) is left untouched with nothing registered.
            if (rectTransform != null
                && (float)Screen.width / (float)Screen.height > 2.01f)
            {
                _offsetMin = rectTransform.offsetMin;
                _offsetMax = rectTransform.offsetMax;
                UpateLayout();

                // With _bothSide both landscape orientations produce the same insets, so tracking
                // is only needed in the one-sided case.
                if (_checkEveryFrame && !_bothSide)
                {
                    DelayCall.CallUpdate(CheckeOrientationChange);
                }
            }
        }

        protected void OnDestroy()
        {
            if (_checkEveryFrame)
            {
                DelayCall.CancelCallUpdate(CheckeOrientationChange);
            }
        }

        protected void CheckeOrientationChange()
        {
            ScreenOrientation orientation = Screen.orientation;

            // The editor value is forced to Landscape here and in UpateLayout, so the stored and
            // current orientations match after the first layout.
            if (Application.isEditor)
            {
                orientation = ScreenOrientation.Landscape;
            }

            if (this._orientation != orientation)
            {
                UpateLayout();
            }
        }

        protected void UpateLayout()
        {
            this._orientation = Screen.orientation;

            if (Application.isEditor)
            {
                this._orientation = ScreenOrientation.Landscape;
            }

            RectTransform rectTransform = transform as RectTransform;

            // LandscapeLeft sets offsetMin.x to 44 and LandscapeRight sets offsetMax.x to -44. The
            // other edge returns to the saved value unless _bothSide insets it too. Any other
            // orientation leaves the offsets as they are.
            if (this._orientation == ScreenOrientation.LandscapeLeft)
            {
                rectTransform.offsetMin = new Vector2(44, this._offsetMin.y);

                if (_bothSide)
                {
                    rectTransform.offsetMax = new Vector2(-44, this._offsetMax.y);
                }
                else
                {
                    rectTransform.offsetMax = this._offsetMax;
                }
            }
            else if (this._orientation == ScreenOrientation.LandscapeRight)
            {
                if (_bothSide)
                {
                    rectTransform.offsetMin = new Vector2(44, this._offsetMin.y);
                }
                else
                {
                    rectTransform.offsetMin = this._offsetMin;
                }

                rectTransform.offsetMax = new Vector2(-44, this._offsetMax.y);
            }
        }
    }
}
