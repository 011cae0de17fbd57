/*
 * Shows, hides and toggles GameObjects, routing each call through any ShowHideComponent on the
 * object and falling back to plain Unity operations when there is none. Visibility is read from
 * the component's isShow when present, otherwise from activeSelf. The event accessors return the
 * show and hide events of the component obtained through RENTANIXTool.GetComponent.
 */
using UnityEngine;

namespace RENTANIX
{

public static class ShowHideTool
{
    /// <summary>
    /// 切换显示。
    /// </summary>
    /// <param name="go"></param>
    public static void ToggleShow(this GameObject go)
    {
        if (null == go)
        {
            return;
        }

        // Hide(go) binds to the effect overload, so an active object without a ShowHideComponent
        // gets destroyed rather than deactivated, while an inactive one is activated.
        if (go.IsShow())
        {
            Hide(go);
        }
        else
        {
            Show(go);
        }
    }

    /// <summary>
    /// 是否在显示。
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static bool IsShow(this GameObject go)
    {
        if (null == go)
        {
            return false;
        }

        // Only the first component's isShow is read, whereas Show and Hide drive every component
        // on the object.
        ShowHideComponent com = go.GetComponent<ShowHideComponent>();

        if (null != com)
        {
            return com.isShow;
        }

        return go.activeSelf;
    }

    /// <summary>
    /// 显示。
    /// </summary>
    /// <param name="go"></param>
    public static void Show(this GameObject go, bool whenShowAllwayToShow = false)
    {
        if (null == go)
        {
            return;
        }

        // When components exist, the object's active state is left to them; SetActive(true) runs
        // only when there are none.
        ShowHideComponent[] showHideCom = go.GetComponents<ShowHideComponent>();

        if (showHideCom != null && showHideCom.Length > 0)
        {
            for (int i = 0; i < showHideCom.Length; i++)
            {
                showHideCom[i].Show(whenShowAllwayToShow);
            }
            return;
        }
        go.SetActive(true);
        return;
    }

    /// <summary>
    /// 隐藏。
    /// </summary>
    /// <param name="go"></param>
    public static void Hide(this GameObject go, bool effect = true)
    {
        if (null == go)
        {
            return;
        }

        ShowHideComponent[] showHideCom = go.GetComponents<ShowHideComponent>();

        if (showHideCom != null && showHideCom.Length > 0)
        {
            for (int i = 0; i < showHideCom.Length; i++)
            {
                showHideCom[i].Hide(effect);
            }
            return ;
        }

        // Without components, this overload destroys the object instead of disabling it.
        GameObject.Destroy(go);
    }

    /// <summary>
    /// 隐藏。
    /// </summary>
    public static void Hide(this GameObject go, HideMode hideMode, bool effect = true)
    {
        if (null == go)
        {
            return;
        }

        ShowHideComponent[] showHideCom = go.GetComponents<ShowHideComponent>();

        if (showHideCom != null && showHideCom.Length > 0)
        {
            for (int i = 0; i < showHideCom.Length; i++)
            {
                showHideCom[i].Hide(hideMode, effect);
            }
            return;
        }

        // Fallback when no component exists: Disable deactivates the object, AddPool hands it to
        // the PoolManager singleton, and Destory destroys it; any other mode leaves it untouched.
        if (hideMode == HideMode.Disable)
        {
            go.SetActive(false);
        }
        else if (hideMode == HideMode.AddPool)
        {
            MonoSingleton<PoolManager>.Instance.PushGameObject(go);
        }
        else if (hideMode == HideMode.Destory)
        {
            GameObject.Destroy(go);
        }
    }

    public static UEvent onStartShow(this GameObject go)
    {
        // All four accessors follow this pattern. The returned UEvent belongs to the component, so
        // listeners added through it are held by that component.
        ShowHideComponent thiz = RENTANIXTool.GetComponent<ShowHideComponent>(go);
        return thiz.onStartShow;
    }

    public static UEvent onStartHide(this GameObject go)
    {
        ShowHideComponent thiz = RENTANIXTool.GetComponent<ShowHideComponent>(go);
        return thiz.onStartHide;
    }

    public static UEvent onShowComplete(this GameObject go)
    {
        ShowHideComponent thiz = RENTANIXTool.GetComponent<ShowHideComponent>(go);
        return thiz.onShowComplete;
    }

    public static UEvent onHideComplete(this GameObject go)
    {
        ShowHideComponent thiz = RENTANIXTool.GetComponent<ShowHideComponent>(go);
        return thiz.onHideComplete;
    }
}
}
