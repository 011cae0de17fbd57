/*
 * Tab control that pairs toggles with panels by list index. Awake reads the toggles from the
 * children of the first GameObjectList entry and the panels from the second's. Start subscribes
 * OnToggleValueChanged on each toggle, and AddTab and RemoveTab keep both lists in step. On every
 * toggle change, each panel is matched to its toggle's isOn, either by activation or, with
 * usingTransparency, by CanvasGroup alpha and raycast blocking. TabClickCallBack then receives the
 * panel of each toggle that is on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using FramePlugins;
using System;

namespace ElteZo.Item
{
public class Tab : QuaveTor
{
    /// <summary>
    /// Index i of toggleList controls index i of panelList; OnToggleValueChanged reads toggleList
    /// at every panelList index, so toggleList must be at least as long.
    /// </summary>
    public List<Toggle> toggleList = new List<Toggle>();
    public List<GameObject> panelList = new List<GameObject>();
    GameObject toggleGroup;
    GameObject panelGroup;
    /// <summary>
    /// When true, panels stay active and are hidden by CanvasGroup alpha 0 with raycasts off
    /// instead of SetActive.
    /// </summary>
    public bool usingTransparency = false;

    private Action<GameObject> _tabClickCallBack;
    public event Action<GameObject> TabClickCallBack
    {
        // Custom accessors over a private delegate; adding the same handler twice subscribes it
        // twice.
        add
        {
            if(this._tabClickCallBack == null)
            {
                this._tabClickCallBack = value;
            }
            else
            {
                this._tabClickCallBack += value;
            }
        }
        remove
        {
            this._tabClickCallBack -= value;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        toggleGroup = this.gameObject.GetComponent<GameObjectList>().GameObjectLst[0];
        panelGroup = this.gameObject.GetComponent<GameObjectList>().GameObjectLst[1];
        for (int i = 0; i < toggleGroup.transform.childCount; i++)
        {
            var toggle = toggleGroup.transform.GetChild(i).gameObject.GetComponent<Toggle>();
            toggleList.Add(toggle);

            Text[] texts = toggle.GetComponentsInChildren<Text>();
            // For toggles with exactly two Text children, the second Text found is shown only
            // while the toggle is on; other toggles are left alone.
            if (texts.Length == 2)
            {
                if (texts[1] != null)
                {
                    texts[1].gameObject.SetActive(toggle.isOn);
                    GameObject label = texts[1].gameObject;
                    toggle.onValueChanged.AddListener(on => label.SetActive(on));
                }
            }
        }
        // Every child of the panel group becomes a panel, in sibling order.
        for (int i = 0; i < panelGroup.transform.childCount; i++)
            panelList.Add(panelGroup.transform.GetChild(i).gameObject);
    }

    protected override void Start()
    {
        base.Start();
        for (int i = 0; i < toggleList.Count(); i++)
        {
            // Removing before adding keeps one subscription per toggle even if the method was
            // already attached.
            toggleList[i].onValueChanged.RemoveListener(OnToggleValueChanged);
            toggleList[i].onValueChanged.AddListener(OnToggleValueChanged);
        }
    }

    /// <summary>
    /// 加入tab
    /// </summary>
    /// <param name="toggle"></param>
    /// <param name="panel"></param>
    public void AddTab(Toggle toggle, GameObject panel)
    {
        toggle.onValueChanged.RemoveListener(OnToggleValueChanged);
        toggle.onValueChanged.AddListener(OnToggleValueChanged);
        toggleList.Add(toggle);
        panelList.Add(panel);
    }
    /// <summary>
    /// 移除tab
    /// </summary>
    /// <param name="toggle"></param>
    public void RemoveTab(Toggle toggle)
    {
        int index = toggleList.IndexOf(toggle);
        if (index < 0)
        {
            Debug.LogError("Tab :: RemoveTab(Toggle toggle) : (index < 0)");
            return;
        }
        // RemoveAllListeners also drops the label listener added in Awake.
        toggle.onValueChanged.RemoveAllListeners();
        toggleList.Remove(toggle);
        // The panel is removed at the toggle's index, keeping the pairing.
        panelList.RemoveAt(index);
    }
    /// <summary>
    /// 移除tab
    /// </summary>
    /// <param name="panel"></param>
    public void RemoveTab(GameObject panel)
    {
        int index = panelList.IndexOf(panel);
        if (index < 0)
        {
            Debug.LogError("Tab :: RemoveTab(GameObject panel) : (index < 0)");
            return;
        }
        // The toggle is looked up at the panel's index so both lists lose the same pair.
        Toggle toggle = toggleList[index];
        toggle.onValueChanged.RemoveAllListeners();
        toggleList.Remove(toggle);
        panelList.Remove(panel);
    }
    /// <summary>
    /// 选中值改变
    /// </summary>
    /// <param name="check"></param>
    public void OnToggleValueChanged(bool check)
    {
        // Stops every coroutine started on this behaviour before the panels are updated.
        this.StopAllCoroutines();

        // All panels are refreshed on every change, not just the one for the toggle that fired.
        for (int i = 0; i < panelList.Count(); i++)
        {
            if (usingTransparency)
            {
                bool finalStatus = toggleList[i].isOn;
                //面板状态设置
                if (panelList[i].activeSelf == false)
                {
                    panelList[i].SetActive(true);
                }
                UnityEngine.CanvasGroup cGroup = panelList[i].GetComponent<UnityEngine.CanvasGroup>();
                 if (cGroup == null)
                {
                    cGroup = panelList[i].AddComponent<UnityEngine.CanvasGroup>();
                }
                if (finalStatus)
                {
                    //开始打开界面，那么先设置显示
                    cGroup.alpha = 1f;
                    cGroup.blocksRaycasts = true;
                }
                else
                {
                    cGroup.alpha = 0;
                    cGroup.blocksRaycasts = false;
                }
            }
            else
            {
                // The CanvasGroup is reset to visible so a panel hidden earlier in transparency
                // mode shows when activated.
                UnityEngine.CanvasGroup cGroup = panelList[i].GetComponent<UnityEngine.CanvasGroup>();
                if (cGroup != null)
                {
                    cGroup.alpha = 1f;
                    cGroup.blocksRaycasts = true;
                }
                panelList[i].SetActive(toggleList[i].isOn);
            }
            // check is the new value of the toggle that raised the event; off events refresh
            // panels without calling back, and an on event passes each panel whose toggle is on.
            if (toggleList[i].isOn && _tabClickCallBack != null)
            {
                if (check)
                {
                    _tabClickCallBack(panelList[i]);
                }
            }
        }
    }
    public void HideToggle(int index)
    {
        // Only the toggle button is hidden; its panel and isOn state are unchanged.
        if (index < toggleList.Count())
        {
            toggleList[index].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 手动触发切换选项
    /// </summary>
    /// <param name="index"></param>
    public void SwitchPanel(int index)
    {
        // Every other toggle is set off explicitly; a toggle raises onValueChanged only when its
        // value changes, which is what drives OnToggleValueChanged.
        for (int i = 0; i < toggleList.Count; i++)
        {
            if (i == index)
            {
                toggleList[i].isOn = true;
            }
            else
            {
                toggleList[i].isOn = false;
            }
        }
    }
}
}
