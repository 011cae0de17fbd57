/*
 * A tab bar on top of StackUI that mirrors selectIndex onto a list of Toggles and feeds user
 * clicks back into selectIndex. Start gathers one Toggle per child of _tabs before base.Start
 * runs. OnChanged pushes the current index onto the toggles, and TabOnValueChanged maps the toggle
 * that turned on back to its list position.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RENTANIX
{
    //导航界面
    //在选中状态不应该取消
    public class NavigationUI : StackUI
    {

        [SerializeField]
        private Transform _tabs;

        private ToggleGroup _toggleGroup;
        private List<Toggle> _toggles = new List<Toggle>();



        protected override void Start()
        {
            //为了跳出父类的情况，所以比父类先执行
            if (_tabs!=null)
            {
                for(int i=0;i<_tabs.childCount;i++)
                {
                    // GetComponentInChildren finds the first Toggle in each child's subtree.
                    // Children without one are skipped, so list positions can then differ from
                    // child positions.
                    Toggle tab = _tabs.GetChild(i).GetComponentInChildren<Toggle>();
                    if (tab != null)
                    {
                        //添加Tab按钮，
                        _toggles.Add(tab);
                        //开启Tab group
                        if (tab.group == null) {

                            // A shared ToggleGroup is fetched only when some tab has no group, and
                            // it is given only to those ungrouped tabs.
                            if (_toggleGroup == null) {
                                _toggleGroup = RENTANIXTool.GetComponent<ToggleGroup>(_tabs.gameObject);
                            }
                            tab.group = _toggleGroup;
                        }
                        //在响应事件之前，默认选择状态
                        tab.isOn = selectIndex == i;

                        //有些项目界面显示标签和内容界面是一个整体，现在单独作为导航UI
                        tab.onValueChanged.AddListener(TabOnValueChanged);
                    }
                }
            }
            base.Start();
        }

        //控制Tab状态更新
        protected override void OnChanged()
        {
            //注意:当不存在 index,则不会通过onvaluechanged更改。
            if (selectIndex < _toggles.Count && selectIndex >= 0)
            {
                Toggle tab = _toggles[selectIndex];
                if (tab != null)
                {
                    tab.isOn = true;
                }
            }
            else {
                // An out-of-range index, such as -1, turns every tab off.
                for (var i = 0; i < _toggles.Count; i++)
                {
                    Toggle tab = _toggles[i];
                    if (tab != null)
                    {
                        tab.isOn = false;
                    }
                }
            }
        }


        private void TabOnValueChanged(bool value)
        {
            // Off events are ignored. The index is the first toggle in list order that is on, or
            // -1 if none is on.
            if (value)
            {
                int index = -1;
                for(int i=0;i<_toggles.Count;i++)
                {
                    Toggle tab = _toggles[i];
                    if(tab!=null)
                    if (tab.isOn) {

                        index = i;
                        break;
                    }
                }
                selectIndex = index;
            }
        }
    }
}
