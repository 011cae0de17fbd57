using UnityEngine;

/// <summary>
/// One item of an EnhanceScrollView: the view places it on its curves through
/// UpdateScrollViewItems, and a click on it asks the view to bring it to the centre.
/// </summary>
public class EnhanceItem : MonoBehaviour
{
    //在曲线上的序号（listEnhanceItems 中的位置）
    public int CurveOffSetIndex { get; set; }

    //按当前 x 坐标排序后的位置
    public int RealIndex { get; set; }

    //相对中心的曲线偏移
    public float CenterOffSet { get; set; }

    /// <summary>
    /// 根据曲线的值更新位置、缩放和深度
    /// </summary>
    public void UpdateScrollViewItems(float xValue, float depthCurveValue, int depthFactor, float itemCount, float yValue, float scaleValue)
    {
        Vector3 targetPos = Vector3.one;
        Vector3 targetScale = Vector3.one;
        targetPos.x = xValue;
        targetPos.y = yValue;
        targetPos.z = transform.localPosition.z;
        transform.localPosition = targetPos;

        SetItemDepth(depthCurveValue, depthFactor, itemCount);

        targetScale.x = targetScale.y = scaleValue;
        transform.localScale = targetScale;
    }

    protected virtual void OnClickEnhanceItem()
    {
        if (EnhanceScrollView.GetInstance != null)
        {
            EnhanceScrollView.GetInstance.SetHorizontalTargetItemIndex(this);
        }
    }

    protected virtual void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
    {
    }

    public virtual void SetSelectState(bool isCenter)
    {
    }
}
