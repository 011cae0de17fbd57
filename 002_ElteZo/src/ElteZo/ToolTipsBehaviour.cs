/*
 * Shows a tooltip once the pointer has been held down on this object longer than DelayTime, and
 * hides it on release. OnPointerDown records the press position and starts timing, LateUpdate adds
 * up time while the press lasts, and the TipsEnable setter is the one place that shows or hides
 * ToolTip, using text and anchor from an ITipsContent on the same GameObject.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI.Extensions;

namespace ElteZo
{
    public class ToolTipsBehaviour : MonoBehaviour, IPointerDownHandler, IPointerExitHandler, IPointerUpHandler

    {
        private float _timePassed;
        private const float threshold = 0.5f;
        private Vector3 _pointerPos;
        private bool _pointerDown;
        private bool _tipsEnable;
        public ToolTip ToolTip { get; set; }
        public float OffsetX = 100;
        public float OffsetY = 100;

        public float DelayTime = 0.5f;
        
        public bool AutoClose = false;

        private bool TipsEnable
        {
            get { return _tipsEnable;}
            set
            {
                // Acts only on a change, so repeated assignments neither re-show nor re-hide the
                // tooltip.
                if (_tipsEnable == value)
                {
                    return ;
                }
                // The flag is stored before the content check, so without an ITipsContent the
                // state still flips but nothing is shown.
                _tipsEnable = value;
                if (TipsContent == null)
                {
                    return;    
                }
                if (_tipsEnable)
                {
                    if (ToolTip != null)
                    {
                        ToolTip.SetTooltip(TipsContent.TipsText,_pointerPos, TipsContent.Anchor,false,0,AutoClose,OffsetX,OffsetY);
                    }
                }
                else
                {
                    if (ToolTip != null)
                    {
                        ToolTip.HideTooltip();
                    }
                }
                
                
            }
        }

        private ITipsContent _tipsContent;

        public ITipsContent TipsContent
        {
            get
            {
                if (_tipsContent == null)
                {
                    // Cached after the first successful lookup; while no such component exists,
                    // every access searches again.
                    _tipsContent = GetComponent<ITipsContent>();
                }

                return _tipsContent;
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _timePassed = 0;
            _pointerDown = true;
            // The tooltip is later placed at this press point, not where the pointer is when the
            // delay runs out.
            _pointerPos = new Vector3(eventData.position.x,eventData.position.y,0);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _timePassed = 0;
            _pointerDown = false;
            // Clearing the timer and flag here makes the next press count from zero.
            TipsEnable = false;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
         
        }


        public void LateUpdate()
        {
            if (_pointerDown)
            {
                // Unscaled time keeps the delay running while Time.timeScale is zero; with
                // DelayTime 0.5 at 60 fps the tip appears after roughly 30 frames.
                _timePassed += Time.unscaledDeltaTime;

                if (_timePassed > DelayTime)
                {
                    if (!TipsEnable)
                    {
                        TipsEnable = true;
                    }
                }
            }
        }
    }
}
