using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The uGUI item of EnhanceScrollView: one collector stage. Its depth is its sibling order, so the
/// item nearest the centre is drawn last (on top).
/// </summary>
public class MyUGUIEnhanceItem : EnhanceItem, IPointerClickHandler
{
    //收集物名称
    public string CollectorName { get; private set; }

    //该收集物需要的点数
    public int CollectorPoint { get; private set; }

    //已收集到该点数
    public bool IsReached { get; private set; }

    //该点数的奖励已领取
    public bool IsAwarded { get; private set; }

    public void InitItem(string collectorName, string collectorPoint, int currentCollectorPoint, List<int> collectorAwardPoints)
    {
        CollectorName = collectorName;
        CollectorPoint = int.Parse(collectorPoint);
        IsReached = currentCollectorPoint >= CollectorPoint;
        IsAwarded = collectorAwardPoints != null && collectorAwardPoints.Contains(CollectorPoint);

        Text text = GetComponentInChildren<Text>(true);
        if (text != null)
        {
            text.text = collectorName;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClickEnhanceItem();
    }

    protected override void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
    {
        // 深度曲线 0..1 映射到兄弟节点顺序，越靠中间越靠后绘制
        int newDepth = (int)(depthCurveValue * itemCount);
        if (newDepth >= itemCount)
        {
            newDepth = (int)itemCount - 1;
        }
        if (newDepth < 0)
        {
            newDepth = 0;
        }
        transform.SetSiblingIndex(newDepth);
    }
}
