/*
 * Moves this transform's local position between three per-ratio positions using the base class's
 * ratio position. It also runs in edit mode.
 */
using UnityEngine;

/// <summary>
/// 此类用来修正游戏界面位置以适应不同长宽比的屏幕
/// </summary>
[ExecuteInEditMode]
public class ScreenAdapterPositionFix : TypedScreenAdapter<Vector3>
{
    public Vector3 position_16_9;
    public Vector3 position_4_3;
    public Vector3 position_2_1;

    public override Vector3 NormalValue
    {
        get { return position_16_9; }
    }

    public override Vector3 MiniValue
    {
        get { return position_4_3; }
    }

    public override Vector3 LargeValue
    {
        get { return position_2_1; }
    }

    protected override void ApplyValue(Vector3 min, Vector3 max, float t)
    {
        // Writes localPosition, so the values are relative to the parent.
        transform.localPosition = Vector3.LerpUnclamped(min, max, t);
    }
}
