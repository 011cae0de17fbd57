/*
 * Sets the attached Camera's orthographicSize from three per-ratio sizes, blended by the ratio
 * position from the base class. It also runs in edit mode.
 */
using UnityEngine;

/// <summary>
/// 根据分辨率情况自动调整摄像机的size
/// 注意:应用于UI相机会阻止UI的自动适配过程
/// </summary>
[ExecuteInEditMode]
public class ScreenAdapterCameraSize : TypedScreenAdapter<float>
{
    public float size_4_3;
    public float size_16_9;
    public float size_2_1;
    
        
    private Camera _myCamera;
    private Camera myCamera
    {
        get
        {
            // Unity's object truth test also repeats the lookup after the cached camera is
            // destroyed.
            if (!_myCamera)
            {
                _myCamera = GetComponent<Camera>();
            }
            return _myCamera;
        }
    }
    
    public override float NormalValue
    {
        get { return size_16_9; }
    }

    public override float MiniValue
    {
        get { return size_4_3; }
    }

    public override float LargeValue
    {
        get { return size_2_1; }
    }

    protected override void ApplyValue(float min, float max, float t)
    {
        // Unclamped, so a t outside 0–1 extrapolates past the configured sizes.
        myCamera.orthographicSize = Mathf.LerpUnclamped(min, max, t);
    }

}
