/*
 * Works out how much to narrow the UI when the screen is narrower than 1.6:1, using a 1334×750
 * reference. NeedScale and Awake both set widthRatio. getRatioPercent returns a separate factor
 * between 4:3 and 1.775.
 */
using UnityEngine;
using UnityEngine.Assertions.Comparers;

namespace ElteZo
{
    public class YMScreenUIScaler:MonoBehaviour
    {
        private const int _referenceWidth = 1334;
        private const int _referenceHeight = 750;
        public static bool NeedScale{
            get {
                bool ret = false;
                float width = Screen.width;
                float height = Screen.height;
                // Portrait sizes are swapped so the ratio below is always width over height of at
                // least 1.
                if(width<height)
                {
                    //横竖屏兼容，横(竖)屏游戏使用时，将尺寸交换
                    float temp = width;
                    width = height;
                    height = temp;
                    Diagnostic.Error("ScreenUIScaler, width :{0},height:{1} error,do not scale", Screen.width,Screen.height);
                }
                if(height > 0)
                {
                    float currentRatio = width / height;
                    if (currentRatio < 1.6f)
                    {
                        ret = true;
                        // For example, at 1024×768 the ratio is 1.333, so widthRatio = 1.333 × 750
                        // / 1334 ≈ 0.75.
                        widthRatio = currentRatio * _referenceHeight / _referenceWidth;
                    }
                }
                return ret;
            }
        }

        public static float widthRatio
        {
            get;
            set;
        }
        public void Awake()
        {
            float width = Screen.width;
            float height = Screen.height;
            // Unlike NeedScale, Awake does not swap portrait sizes, so a portrait ratio, which is
            // always below 1.6, still sets widthRatio. At 1.6 or wider, widthRatio keeps its
            // previous value.
            if(width < height)
            {
                Diagnostic.Error("ScreenUIScaler, width :{0},height:{1} error,do not scale", Screen.width,Screen.height);
            }
            float ratio = (float)Screen.width / (float)Screen.height;
            if(ratio < 1.6f)
            {
                widthRatio = ratio * _referenceHeight / _referenceWidth;
            }
        }

        //获取屏幕缩放百分比
        public static float getRatioPercent()
        {
            // The result is 1 at 4:3, 0 at 1.775, and negative when the screen is wider than that.
            // For example, at 1.6 it is (1.775 - 1.6) / (1.775 - 1.333) ≈ 0.396.
            float width = Screen.width;
            float height = Screen.height;
            float ratio = width / height;//当前屏幕宽高比
            float originalRatio = 4f / 3f;//原始屏幕宽高比
            float fuLlRatio = 1.775f;
            float offset1 = fuLlRatio - ratio;
            float offset2 = fuLlRatio - originalRatio;
            float ratioPercent = offset1 / offset2;
            return ratioPercent;
        }
    }
}
