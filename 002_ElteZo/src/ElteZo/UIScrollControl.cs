using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    /// <summary>
    /// Recycling list on a ScrollRect: count entries of a fixed size, of which only the visible ones
    /// have an object (a copy of the template) that the callback fills for its index. Vertical unless
    /// the ScrollRect scrolls horizontally only.
    /// </summary>
    public class UIScrollControl : MonoBehaviour
    {
        /// <summary>
        /// One object of the list and the callback that fills it for an index.
        /// </summary>
        public class ScrollChild
        {
            private Action<int, GameObject> _callback;
            public GameObject Go { get; private set; }
            public int Index { get; private set; }

            public ScrollChild(GameObject go, Action<int, GameObject> callback)
            {
                Go = go;
                _callback = callback;
                Index = -1;
            }

            public void Refresh(int index, Vector2 position)
            {
                Index = index;
                Go.SetActive(true);
                var rectTransform = Go.transform as RectTransform;
                if (rectTransform != null)
                {
                    rectTransform.anchoredPosition = position;
                }
                else
                {
                    Go.transform.localPosition = position;
                }
                if (_callback != null)
                {
                    _callback(index, Go);
                }
            }

            public void Clear()
            {
                Index = -1;
                Go.SetActive(false);
            }
        }

        private ScrollRect _scrollRect;
        private GameObject _template;
        private int _count;
        private float _itemSize;
        private Action<int, GameObject> _callback;
        private List<ScrollChild> _children = new List<ScrollChild>();
        private int _firstIndex = -1;

        private bool IsVertical
        {
            get { return _scrollRect == null || _scrollRect.vertical || !_scrollRect.horizontal; }
        }

        private RectTransform Content
        {
            get { return _scrollRect != null && _scrollRect.content != null ? _scrollRect.content : transform as RectTransform; }
        }

        private float ViewSize
        {
            get
            {
                RectTransform view = _scrollRect != null && _scrollRect.viewport != null ? _scrollRect.viewport : transform as RectTransform;
                return IsVertical ? view.rect.height : view.rect.width;
            }
        }

        /// <summary>
        /// Scroll offset of the content from its start, 0 or more.
        /// </summary>
        private float ScrollOffset
        {
            get { return IsVertical ? Content.anchoredPosition.y : -Content.anchoredPosition.x; }
            set
            {
                Vector2 pos = Content.anchoredPosition;
                if (IsVertical)
                {
                    pos.y = value;
                }
                else
                {
                    pos.x = -value;
                }
                Content.anchoredPosition = pos;
            }
        }

        public void OpenControl(GameObject template, int count, float itemSize)
        {
            OpenControl(template, count, itemSize, null);
        }

        public void OpenControl(GameObject template, int count, float itemSize, Action<int, GameObject> callback)
        {
            _scrollRect = GetComponent<ScrollRect>();
            for (int i = 0; i < _children.Count; i++)
            {
                Destroy(_children[i].Go);
            }
            _children.Clear();
            _template = template;
            _template.SetActive(false);
            _count = count;
            _itemSize = itemSize;
            _callback = callback;
            ScrollOffset = 0;
            RefreshLayoutUI();
        }

        /// <summary>
        /// Sizes the content for the count and fills every visible entry again.
        /// </summary>
        public void RefreshLayoutUI()
        {
            if (_template == null)
            {
                return;
            }
            Vector2 size = Content.sizeDelta;
            if (IsVertical)
            {
                size.y = _count * _itemSize;
            }
            else
            {
                size.x = _count * _itemSize;
            }
            Content.sizeDelta = size;

            int need = Mathf.Min(_count, Mathf.CeilToInt(ViewSize / _itemSize) + 1);
            while (_children.Count < need)
            {
                GameObject go = Instantiate(_template);
                go.transform.SetParent(Content, false);
                _children.Add(new ScrollChild(go, _callback));
            }
            for (int i = 0; i < _children.Count; i++)
            {
                _children[i].Clear();
            }
            _firstIndex = -1;
            UpdateVisible();
        }

        /// <summary>
        /// Fills the entry of that index again if it is shown.
        /// </summary>
        public void RefreshIndex(int index)
        {
            ScrollChild child = FindChild(index);
            if (child != null)
            {
                child.Refresh(index, ItemPosition(index));
            }
        }

        public void RemoveOneChild(int index)
        {
            if (index < 0 || index >= _count)
            {
                return;
            }
            _count--;
            float maxOffset = Mathf.Max(0, _count * _itemSize - ViewSize);
            if (ScrollOffset > maxOffset)
            {
                ScrollOffset = maxOffset;
            }
            RefreshLayoutUI();
        }

        /// <summary>
        /// Scrolls the entry into view and returns its object (for the guide to point at).
        /// </summary>
        public GameObject GuideGetObj(int index)
        {
            MoveToIndex(index);
            ScrollChild child = FindChild(index);
            return child != null ? child.Go : null;
        }

        /// <summary>
        /// Scrolls so that the entry starts at the top (left) of the view, as far as the content
        /// allows.
        /// </summary>
        public void MoveToIndex(int index)
        {
            if (_count == 0)
            {
                return;
            }
            index = Mathf.Clamp(index, 0, _count - 1);
            float maxOffset = Mathf.Max(0, _count * _itemSize - ViewSize);
            ScrollOffset = Mathf.Clamp(index * _itemSize, 0, maxOffset);
            if (_scrollRect != null)
            {
                _scrollRect.velocity = Vector2.zero;
            }
            UpdateVisible();
        }

        void LateUpdate()
        {
            if (_template != null)
            {
                UpdateVisible();
            }
        }

        /// <summary>
        /// Gives each object the entry it shows at the current offset; objects keep their entry
        /// while it stays in view, so only entries coming into view are filled.
        /// </summary>
        private void UpdateVisible()
        {
            int first = Mathf.Clamp(Mathf.FloorToInt(Mathf.Max(0, ScrollOffset) / _itemSize), 0, Mathf.Max(0, _count - _children.Count));
            if (first == _firstIndex)
            {
                return;
            }
            _firstIndex = first;
            int last = Mathf.Min(_count, first + _children.Count) - 1;

            List<ScrollChild> free = new List<ScrollChild>();
            for (int i = 0; i < _children.Count; i++)
            {
                if (_children[i].Index < first || _children[i].Index > last)
                {
                    free.Add(_children[i]);
                }
            }
            for (int index = first; index <= last; index++)
            {
                if (FindChild(index) == null)
                {
                    ScrollChild child = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                    child.Refresh(index, ItemPosition(index));
                }
            }
            for (int i = 0; i < free.Count; i++)
            {
                free[i].Clear();
            }
        }

        private ScrollChild FindChild(int index)
        {
            for (int i = 0; i < _children.Count; i++)
            {
                if (_children[i].Index == index)
                {
                    return _children[i];
                }
            }
            return null;
        }

        private Vector2 ItemPosition(int index)
        {
            return IsVertical ? new Vector2(0, -index * _itemSize) : new Vector2(index * _itemSize, 0);
        }
    }
}
