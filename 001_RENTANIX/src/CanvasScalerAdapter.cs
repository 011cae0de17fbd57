/*
 * Picks the CanvasScaler's width-or-height match once in Awake by comparing the reference aspect
 * ratio with the screen's, then refreshes the canvas if the value changed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    /// <summary>
    /// 跟据CanvasScaler高度比与屏幕实际高度比动态调整到以width或height适配
    /// </summary>
    [RequireComponent(typeof(CanvasScaler))]
    [Description("跟据CanvasScaler高度比与屏幕实际高度比动态调整到以width或height适配")]
    public class CanvasScalerAdapter : MonoBehaviour
    {
        private void Awake()
        {
            CanvasScaler scaler = GetComponent<CanvasScaler>();

            if (scaler != null)
            {
                float old = scaler.matchWidthOrHeight;
                float refRate = scaler.referenceResolution.x / scaler.referenceResolution.y;
                float screenRate = (float)Screen.width / (float)Screen.height;

                // Example: a 1920x1080 reference (1.78) on a 1280x1024 screen (1.25) matches width
                // (0), while on a 2400x1080 screen (2.22) it matches height (1).
                if (refRate > screenRate)
                {
                    scaler.matchWidthOrHeight = 0;
                }
                else
                {
                    scaler.matchWidthOrHeight = 1;
                }

                // Deactivating, forcing a canvas update and reactivating makes the new match apply
                // at once; this is skipped when the value is unchanged.
                if (scaler.matchWidthOrHeight != old)
                {
                    gameObject.SetActive(false);
                    Canvas.ForceUpdateCanvases();
                    gameObject.SetActive(true);
                }
            }
        }
    }
}
