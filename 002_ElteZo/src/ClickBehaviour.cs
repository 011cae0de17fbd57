/*
 * Lets code subscribe callbacks to clicks on a GameObject, and each callback gets the clicked
 * object and the event data. Registering adds the component when it is absent; unregistering
 * removes one callback and destroys the component once none remain.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击事件注册组件
/// 添加了此组件，点击cb 回调将带上点击对象
/// </summary>
public class ClickBehaviour : MonoBehaviour, IPointerClickHandler
{
    #region 回调处理
    protected Action<GameObject, BaseEventData> _clickCB;  //点击回调
    /// <summary>
    /// 为某对象注册单击
    /// </summary>
    public static void RegisterEventListener(GameObject go, Action<GameObject, BaseEventData> cb)
    {
        var clickBehaviour = go.GetComponent<ClickBehaviour>();
        if (clickBehaviour == null)
        {
            clickBehaviour = go.AddComponent<ClickBehaviour>();
        }
        // Adding the same callback twice makes it run twice per click, and it then needs two
        // unregisters.
        clickBehaviour._clickCB += cb;
    }
    /// <summary>
    /// 为某对象反注册单击
    /// </summary>
    public static void UnRegisterEventListener(GameObject go, Action<GameObject, BaseEventData> cb)
    {
        var item = go.GetComponent<ClickBehaviour>();
        if (item == null)
        {
            return;
        }
        item._clickCB -= cb;
        // Removing the last callback leaves the delegate null, which is what triggers removal of
        // the component.
        if (item._clickCB == null)
        {
            Destroy(item);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (_clickCB != null)
        {
            _clickCB(gameObject, eventData);
        }
    }
    #endregion
}
