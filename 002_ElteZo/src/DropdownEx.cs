/*
 * Dropdown that reports the clicked option through onOptionSelecCB and keeps its popup list and
 * click blocker on a chosen sorting layer and order. Each created item gets its own click
 * listener, and the clicked item's sibling position becomes the reported index. Pointer exit and
 * pointer click reapply the sorting settings after the base handling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DropdownEx : Dropdown
{
    //在Dropdown对象上绑定的排序层(sorting layer)，此处我选取的是Default排序层
    [SerializeField] public string sortingLayer = "Default";
    //Canvas的排序值，排序值越大，越靠前显示
    [SerializeField] public int sortingOrder = 10;
    //选项被选中的回调函数
    public Action<int> onOptionSelecCB;

    public void SetCaptionText(string text)
    {
        captionText.text = text;
    }

    protected override DropdownItem CreateItem(DropdownItem itemTemplate)
    {
        var item = base.CreateItem(itemTemplate);
        // 为每个选项注册点击事件
        ClickBehaviour.RegisterEventListener(item.gameObject, OnOptionSelected);
        return item;
    }

    // 此事件作为替代方案绑定到每个option节点，而不使用dropdown原生方案是因为点击dropdown列表上任何地方都会收到select事件
    // 附件到每个option上，则响应时间缩小到某个option上，只有选中选项触发，减少无关优化调用
    private void OnOptionSelected(GameObject go, BaseEventData eventData)
    {
        // Stays -1, and is reported as -1, when the item is not found among its parent's children.
        int index = -1;
        Transform child = go.transform;
        Transform parent = go.transform.parent;
        // Example: an item at sibling position 3 is reported as index 2.
        for (int i = 0; i < parent.childCount; i++)
        {
            // 选项按顺序，parent中的子节点的相对顺序下标即是点击的index
            if (parent.GetChild(i) == child)
            {
                // 由于第一个是template，使用index 减 1
                index = i - 1;
                break;
            }
        }
        // The callback is optional, and nothing happens when it is unset.
        if (onOptionSelecCB != null) onOptionSelecCB(index);
    }

    // 下拉框弹出时，Canvas一般被设置为高排序层，否则会被其他UI覆盖
    // 选择完成或点击UI的其他部分关闭弹出列表时，需要还原Canvas排序值
    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        SetContentOrder(sortingOrder, sortingLayer);
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
        SetContentOrder(sortingOrder, sortingLayer);
    }

    /// <summary>
    /// 重置下拉框弹出排序值
    /// </summary>
    /// <param name="sortingOrder">排序值，值越大越靠前</param>
    /// <param name="sortingLayer">排序层名称</param>
    public void SetContentOrder(int sortingOrder, string sortingLayer)
    {
        //添加Canvas，用于修改弹出列表的显示顺序
        Transform trsDropdownList = this.transform.Find("Dropdown List");
        // Only a child named "Dropdown List" that already has a Canvas is adjusted.
        if (trsDropdownList != null)
        {
            var listCvs = trsDropdownList.GetComponent<Canvas>();
            if (listCvs != null)
            {
                listCvs.sortingOrder = sortingOrder;
                listCvs.sortingLayerName = sortingLayer;
            }
        }

        // 修改Blocker的Canvas，用于控制是否可以响应列表以外的点击行为，使下拉栏收起
        var blocker = GameObject.Find("Blocker");
        // GameObject.Find searches the whole scene by name. The blocker goes one order below the
        // list (list 10, blocker 9) so it sits just beneath it.
        if (blocker != null)
        {
            var blockerCvs = blocker.GetComponent<Canvas>();
            if (blockerCvs != null)
            {
                blockerCvs.sortingOrder = sortingOrder - 1;
                blockerCvs.sortingLayerName = sortingLayer;
            }
        }
    }
}
