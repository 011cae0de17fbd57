/*
 * Maps the screen's width-to-height ratio to a 0–1 position between two reference ratios and
 * passes it to subclasses. The band is 4:3–16:9, or 16:9–2:1 when adapter2_1 is set and the screen
 * is wider than 16:9. TypedScreenAdapter turns that position into a blend between two of three
 * per-ratio values from a subclass. Start applies it once, and ApplyPosition can also be called
 * directly.
 */
using UnityEngine;

public abstract class ScreenAdapterBase : MonoBehaviour
{
    /// <summary>
    /// 16:9的固定比值
    /// </summary>
    private const float ratio_16_9 = 16f / 9f;
    /// <summary>
    /// 4:3的固定比值
    /// </summary>
    private const float ratio_4_3 = 4f / 3f;
    /// <summary>
    /// 2:1的固定比值
    /// </summary>
    private const float ratio_2_1 = 2f / 1f;
    
    [Tooltip("是否适配2：1分辨率")]
    public bool adapter2_1;


    [Tooltip("是否超过指定分辨率是否需要限制")]
    public bool clamped = true;

    private void Start()
    {
        ApplyPosition();
    }

    public void ApplyPosition()
    {
        // The cast to float keeps the division from truncating to an integer.
        float screenRatio = (float)Screen.width / Screen.height; //屏幕当前的宽高比
        float t;
        if (adapter2_1 && screenRatio > ratio_16_9)
        {
            // With adapter2_1 set, a 2:1 screen gives (2 − 1.778) / (2 − 1.778) = 1, so LargeValue
            // is used.
            t = floatValueRatio(ratio_16_9, ratio_2_1, screenRatio);
            ApplyLargeValue(t);
            return;
        }

        // A 1024×768 screen gives t = 0 (MiniValue). A wider screen without adapter2_1 gives t >
        // 1.
        t = floatValueRatio(ratio_4_3, ratio_16_9, screenRatio);
        ApplyMiniValue(t);
    }

    /// <summary>
        /// 通过已知的最大值，最小值，和当前值的比就算出当前值在最大值和最小值之间的位置
        /// 可以用来模拟Lerp方法计算时的第三个参数的值
        /// </summary>
        /// <param name="valMin">最小值(当前值为这个值的时候返回0)</param>
        /// <param name="valMax">最大值(当前值为这个值的时候返回1)</param>
        /// <param name="v">当前值</param>
        /// <returns>当前值所在的位置0~1</returns>
        private float floatValueRatio(float valMin, float valMax, float v)
        {
            float d = (valMax - valMin);
            // For a 1.5 ratio: (1.5 − 1.333) / (1.778 − 1.333) ≈ 0.375.
            float value = (v - valMin) / d;
            if (clamped)
            {
                // With clamped off, t can leave 0–1, and the subclasses' unclamped lerp then
                // extrapolates.
                value = Mathf.Clamp01(value);
            }
            return value;
        }

    protected abstract void ApplyLargeValue(float t);

    protected abstract void ApplyMiniValue(float t);
}

/// <summary>
/// 支持任意类型描述值的屏幕适配基类
/// </summary>
public abstract class TypedScreenAdapter<T> : ScreenAdapterBase
{
    /// <summary>
    /// 16:9下对应的值
    /// </summary>
    public abstract T NormalValue { get; }

    /// <summary>
    /// 4:3下对应的值
    /// </summary>
    public abstract T MiniValue { get; }

    /// <summary>
    /// 2:1下对应的值
    /// </summary>
    public abstract T LargeValue { get; }

    /// <summary>
    /// 实现此方法根据t的值来模拟Lerp取值
    /// </summary>
    protected abstract void ApplyValue(T min, T max, float t);

    protected override void ApplyMiniValue(float t)
    {
        ApplyValue(MiniValue, NormalValue, t);
    }

    protected override void ApplyLargeValue(float t)
    {
        ApplyValue(NormalValue, LargeValue, t);
    }
}
