/*
 * Shows one view out of a list, chosen by index, and raises onChanged when the index changes. Init
 * takes the list from the direct children of _contents, or uses the serialized _views when
 * _underContents is off, and then shows the view at _selectIndex. Entries that
 * RENTANIXTool.IsPrefabs reports as prefabs are passed to RENTANIXTool.CreateChild with this
 * transform when first selected. The returned object replaces the list entry, so later switches
 * reuse it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
    public class StackUI : GBehaviour
    {

        [SerializeField] private int _selectIndex;
        [SerializeField] private bool _underContents = true;
        [SerializeField, ShowIf("_underContents", false)] private List<GameObject> _views = new List<GameObject>();
        [SerializeField, ShowIf("_underContents")] private Transform _contents;

        public UEvent<int> onChanged = new UEvent<int>();
        protected override void Init()
        {
            base.Init();
            if (_underContents)
            {
                _views.Clear();
                if (_contents != null)
                {
                    for (var i = 0; i < _contents.childCount; i++)
                    {
                        var c = _contents.GetChild(i);
                        _views.Add(c.gameObject);
                    }
                }
            }
            SetViewActive(_selectIndex);
        }

        public GameObject currentView
        {
            get
            {
                // Returns null for any index outside the list, including negative ones.
                if (_views != null && _views.Count > _selectIndex && _selectIndex >= 0)
                {
                    return _views[_selectIndex];
                }
                return null;
            }
        }

        public int selectIndex
        {
            get
            {
                return _selectIndex;
            }
            set
            {
                // The order is SetViewActive, then the OnChanged hook, then the onChanged event,
                // so listeners run after the view switch.
                if (_selectIndex != value)
                {
                    _selectIndex = value;
                    SetViewActive(_selectIndex);
                    OnChanged();
                    onChanged.Invoke(_selectIndex);
                }

            }
        }
        protected void SetViewActive(int index)
        {
            if (_views != null)
            {
                // Non-prefab views other than the selected one are hidden with HideMode.Disable;
                // prefab entries are left untouched unless selected.
                for (int i = 0; i < _views.Count; i++)
                {
                    var obj = _views[i];
                    if (!RENTANIXTool.IsPrefabs(obj))
                    {
                        if (_selectIndex == i)
                        {
                            ShowHideTool.Show(obj);
                        }
                        else
                        {
                            ShowHideTool.Hide(obj, HideMode.Disable);
                        }
                    }
                    else
                    {
                        if (_selectIndex == i)
                        {
                            obj = RENTANIXTool.CreateChild(obj, transform);
                            ShowHideTool.Show(obj);
                            _views[i] = obj;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Override hook called on each index change, before onChanged fires.
        /// </summary>
        protected virtual void OnChanged()
        {

        }
    }
}
