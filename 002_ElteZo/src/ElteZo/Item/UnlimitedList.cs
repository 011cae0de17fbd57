/*
 * A scroll list that keeps GameObjects only for the items that overlap the ScrollRect viewport,
 * and parks the rest, inactive, under a cache root for reuse. Init runs first and reads the
 * content, viewport size, item template and size function. SetItemDataList sums item sizes and
 * spacing into the content size and lays out the visible items through SetScrollPosition. Each
 * frame, Update compares the content position with the previous one, drops items past one edge and
 * adds neighbours at the other. _showItemList stays ordered by index, with _min_show_index and
 * _max_show_index at its ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

// 无限循环列表，内存优化
namespace ElteZo.Item
{
    public class UnlimitedList : YMUIBehaviour
    {
        public enum Direction { Horizontal, Vertical }
        /// <summary>
        /// Read by Init, so it must be set before Init runs.
        /// </summary>
        public Direction _direction = Direction.Vertical;

        /// <summary>
        /// Objects are parked inactive under the root. Get reuses the oldest first and otherwise
        /// clones the template, which Init made inactive.
        /// </summary>
        class ItemObjPool
        {
            private List<GameObject> objList = new List<GameObject>();
            private GameObject _temp;
            private GameObject _root;

            public void Init(GameObject recyle_root, GameObject temp)
            {
                _root = recyle_root;
                _temp = temp;
                _temp.SetActive(false);
            }

            public void Recycle(GameObject obj)
            {
                obj.SetActive(false);
                obj.transform.SetParent(_root.transform, true);
                objList.Add(obj);
            }

            public GameObject Get()
            {
                if (objList.Count == 0)
                {
                    return Instantiate(_temp);
                }
                GameObject obj = objList[0];
                objList.RemoveAt(0);
                // Restores the template's scale on a reused object.
                obj.transform.localScale = _temp.transform.localScale;
                return obj;
            }
        }

        private ItemObjPool _itemObjPool = new ItemObjPool();

        /// <summary>
        /// 当前显示在页面的子成员
        /// </summary>
        private List<UnlimitedItem> _showItemList = new List<UnlimitedItem>();

        /// <summary>
        /// -1 before any layout, and 0 after ClearAll or a layout that shows nothing.
        /// </summary>
        private int _min_show_index = -1;
        private int _max_show_index = -1;
        public GameObject ContentGo
        {
            get { return _content.gameObject; }
        }

        // item layout
        public float _spacing;

        private RectTransform _content;
        private GameObject _cacheRoot;
        public GameObject _itemTemp;
        /// <summary>
        /// Update does nothing while this is null or empty.
        /// </summary>
        private System.Collections.IList _dataList;

        
        private int _itemCount
        {
            get
            {
                return _dataList.Count;
            }
        }
        /// <summary>
        /// 可视区域的大小
        /// </summary>
        private float _viewSize;
        /// <summary>
        /// 内容宽度
        /// </summary>
        private float _contentSize;

        /// <summary>
        /// Content position at the last layout or Update; comparing it with the current position
        /// gives the scroll direction.
        /// </summary>
        private float _prePosition;
        /// <summary>
        /// Captured by Init and ResetSize; SetItemDataList scrolls back to it when reset_position
        /// is true.
        /// </summary>
        private float _original_content_pos;
        /// <summary>
        /// 1 for horizontal and -1 for vertical. Multiplying an item position by it gives its
        /// distance from the list head, because vertical items sit at negative y.
        /// </summary>
        private int _directionFactor = 1;

        // 子节点大小
        public System.Func<object, float> _getItemSizeFun;

        public float ViewSize {
            get {
                return _viewSize;
            }
        }

        public float ContentSize {
            get {
                return _contentSize;
            }
        }

        /// <summary>
        /// Setting this moves the content only; the items catch up in the next Update.
        /// </summary>
        public float ContentPositon
        {
            get
            {
                if (_direction == Direction.Horizontal)
                {
                    return _content.anchoredPosition.x;
                }
                else
                {
                    return _content.anchoredPosition.y;
                }
            }
            set
            {
                var pos = _content.anchoredPosition;
                if (_direction == Direction.Horizontal)
                {
                    _content.anchoredPosition = new Vector3(value, pos.y, 0f);
                }
                else
                {
                    _content.anchoredPosition = new Vector3(pos.x, value, 0f);
                }
            }
        }
        private object GetItemData(int index)
        {
            return _dataList[index];
        }

        /// <summary>
        /// 初始化节点数据
        /// </summary>
        public bool Init(GameObject temp, float spacing, System.Func<object, float> getItemSizeFun)
        {
            // Each call adds another cache root under this object.
            _cacheRoot = new GameObject("cache_root");
            _cacheRoot.transform.SetParent(transform, false);
            ScrollRect scrollRect = GetComponent<ScrollRect>();
            _content = scrollRect.content;
            if (_direction == Direction.Horizontal)
            {
                _viewSize = scrollRect.viewport.rect.size.x;
                _directionFactor = 1;
                _original_content_pos = _content.anchoredPosition.x;
            }
            else
            {
                _viewSize = scrollRect.viewport.rect.size.y;
                _directionFactor = -1;
                _original_content_pos = _content.anchoredPosition.y;
            }

            _itemTemp = temp;
            _itemTemp.SetActive(false);
            _spacing = spacing;
            if (_itemTemp.GetComponent<UnlimitedItem>() == null)
            {
                return false;
            }
            RectTransform rectTransform = _itemTemp.transform as RectTransform;
            _tempOffsetMin = rectTransform.offsetMin;
            _tempOffsetMax = rectTransform.offsetMax;
            _getItemSizeFun = getItemSizeFun;
            _itemObjPool.Init(_cacheRoot, _itemTemp);
            return true;
        }

        private Vector2 _tempOffsetMin;
        private Vector2 _tempOffsetMax;
        /// <summary>
        /// Re-reads the viewport size and start position, then rebuilds from the current data
        /// scrolled back to the start. The data reference is kept because ClearAll nulls it.
        /// </summary>
        public void ResetSize()
        {
            var scrollRect = GetComponent<ScrollRect>();
            if (_direction == Direction.Horizontal)
            {
                _viewSize = scrollRect.viewport.rect.size.x;
                _original_content_pos = _content.anchoredPosition.x;
            }
            else
            {
                _viewSize = scrollRect.viewport.rect.size.y;
                _original_content_pos = _content.anchoredPosition.y;
            }

            var realDataList = _dataList;
            ClearAll();
            SetItemDataList(realDataList, true, true);
        }

        /// <summary>
        /// Parks the shown items without calling their Clear, unlike the removals in Update.
        /// </summary>
        public void ClearAll()
        {
            _dataList = null;
            foreach (var item in _showItemList)
            {
                _itemObjPool.Recycle(item.gameObject);
            }
            _showItemList.Clear();
            _min_show_index = 0;
            _max_show_index = 0;
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetItemDataList(System.Collections.IList dataList, bool reset_position = false, bool fill_content = true)
        {
            ClearAll();

            _dataList = dataList;

            // 重新计算内容高度
            _contentSize = 0f;
            // Item sizes 100, 80 and 100 with spacing 10 give a content size of 280 + 20 = 300.
            for (int i = 0; i < _itemCount; i++)
            {
                if (i > 0)
                {
                    _contentSize += _spacing;
                }
                _contentSize += _getItemSizeFun(GetItemData(i));
            }
            // With fill_content false no items are built here; Update builds them on the next
            // frame because nothing is shown.
            if (fill_content)
            {
                if (reset_position)
                {
                    SetScrollPosition(_original_content_pos);
                }
                else
                {
                    SetScrollPosition(ContentPositon);
                }
            }
            if (_direction == Direction.Horizontal)
            {
                _content.sizeDelta = new Vector2(_contentSize, _content.sizeDelta.y);
            }
            else
            {
                _content.sizeDelta = new Vector2(_content.sizeDelta.x, _contentSize);
            }
        }
        /// <summary>
        /// Clamps pos so the viewport stays within the content. With content 300 and view 200, the
        /// range is [0, 100] vertically and [-100, 0] horizontally; content smaller than the view
        /// pins pos to 0. It then rebuilds the shown items from scratch.
        /// </summary>
        public void SetScrollPosition(float pos)
        {
            if (_direction == Direction.Horizontal)
            {
                // 位置换算
                if (_contentSize < _viewSize)
                {
                    pos = 0f;
                }
                else
                {
                    pos = Mathf.Clamp(pos, -(_contentSize - _viewSize), 0f);
                }
                _content.anchoredPosition = new Vector2(pos, _content.anchoredPosition.y);
            }
            else
            {

                // 位置换算
                if (_contentSize < _viewSize)
                {
                    pos = 0f;
                }
                else
                {
                    pos = Mathf.Clamp(pos, 0f, (_contentSize - _viewSize));
                }
                _content.anchoredPosition = new Vector2(_content.anchoredPosition.x, pos);
            }
            

            // 去掉原节点
            var spos = -ContentPositon * _directionFactor;
            // spos and epos are the visible range's start and end, measured as distances from the
            // list head.
            var epos = spos + _viewSize;
            foreach (var i in _showItemList)
            {
                _itemObjPool.Recycle(i.gameObject);
            }
            _showItemList.Clear();
            float curPos = 0;
            for (int i = 0; i < _itemCount; ++i)
            {
                var itemSize = _getItemSizeFun(GetItemData(i));
                // An item is shown when its end passes spos, and the loop stops at the first item
                // that starts past epos. Vertical sizes of 100, spacing 10, pos 150 and view 200
                // give spos 150 and epos 350, so items 1 to 3 are shown at -110, -220 and -330.
                if ((curPos + itemSize * _directionFactor) * _directionFactor > spos)
                {
                    // 重算子节点
                    if (curPos * _directionFactor > epos)
                    {
                        break;
                    }
                    GameObject itemObj = _itemObjPool.Get();
                    AttachChild(itemObj);
                    UnlimitedItem uItem = itemObj.GetComponent<UnlimitedItem>();
                    uItem.Init(i, GetItemData(i), this);
                    _showItemList.Add(uItem);
                    uItem.Position = curPos;
                }
                curPos += (itemSize + _spacing) * _directionFactor;
            }
            // Both indices fall back to 0 when no item is shown.
            _min_show_index = 0;
            _max_show_index = 0;
            if (_showItemList.Count > 0)
            {
                _min_show_index = _showItemList[0].Index;
                _max_show_index = _showItemList[_showItemList.Count - 1].Index;
            }
            // Records the position so the next Update sees no movement.
            _prePosition = ContentPositon;
        }

        /// <summary>
        /// Parents the item without keeping world position, then restores the template's scale and
        /// offsets. Callers set the item's Position afterwards.
        /// </summary>
        private void AttachChild(GameObject itemObj)
        {
            itemObj.SetActive(true);
            itemObj.transform.SetParent(_content, false);
            itemObj.transform.localScale = _itemTemp.transform.localScale;
            var targetRectTransform = itemObj.transform as RectTransform;
            targetRectTransform.offsetMax = _tempOffsetMax;
            targetRectTransform.offsetMin = _tempOffsetMin;
        }

        /// <summary>
        /// 跳转到前端
        /// </summary>
        public void GoHead()
        {
            SetScrollPosition(0);
        }
        /// <summary>
        /// 跳转到后端
        /// </summary>
        public void GoTail()
        {
            // Vertical lists end at +maxPos and horizontal ones at -maxPos: content 300 with view
            // 200 gives 100 or -100.
            float maxPos = Mathf.Max(_contentSize - _viewSize, 0);
            SetScrollPosition(maxPos * _directionFactor * -1f);
        }

        /// <summary>
        /// 强行更新节点
        /// </summary>
        public void UpdateShow()
        {
            // Only the shown items are refreshed; the others are built fresh when they scroll into
            // view.
            foreach (var i in _showItemList)
            {
                i.UpdateUI();
            }
        }

        /// <summary>
        /// 拖动刷新
        /// </summary>
        public virtual void Update()
        {
            if (_dataList == null)
            {
                return;
            }
            if (_dataList.Count == 0)
            {
                return;
            }
            // Nothing shown, as after SetItemDataList with fill_content false, leads to a full
            // layout at the current position.
            if (_showItemList.Count == 0)
            {
                SetScrollPosition(ContentPositon);
                return;
            }
            var pos = ContentPositon;
            // Scrolling toward the tail: drop the head rows that are fully out of view, and
            // append rows while the tail row ends inside the view.
            if (pos * _directionFactor < _prePosition * _directionFactor)
            {
                var firstItem = _showItemList[0];
                // (pos + Position) * factor is the item's start relative to the viewport start.
                // With pos 150, Position -110 and size 100, the item starts at -40 and ends at 60,
                // so it stays. At least one item is always kept.
                while (_showItemList.Count > 1 && (pos + firstItem.Position) * _directionFactor + _getItemSizeFun(firstItem._baseItemData) < 0f)
                {
                    firstItem.Clear();
                    _itemObjPool.Recycle(firstItem.gameObject);
                    _showItemList.RemoveAt(0);
                    _min_show_index++;
                    firstItem = _showItemList[0];
                }
                if (_max_show_index < _itemCount - 1)
                {
                    var lastItem = _showItemList[_showItemList.Count - 1];
                    while (_max_show_index < _itemCount - 1 && (pos + lastItem.Position) * _directionFactor + _getItemSizeFun(lastItem._baseItemData) < _viewSize)
                    {
                        var itemObj = _itemObjPool.Get();
                        var item = itemObj.GetComponent<UnlimitedItem>();
                        AttachChild(itemObj);
                        _max_show_index++;
                        item.Init(_max_show_index, GetItemData(_max_show_index), this);
                        // The new item starts after the previous one's size plus spacing, in the
                        // list's direction.
                        item.Position = lastItem.Position + (_getItemSizeFun(lastItem._baseItemData) + _spacing) * _directionFactor;
                        _showItemList.Add(item);
                        lastItem = item;
                    }
                }
                _prePosition = pos;
            }
            else if (pos * _directionFactor > _prePosition * _directionFactor)
            {
                if (_showItemList.Count > 0)
                {
                    var lastItem = _showItemList[_showItemList.Count - 1];
                    // Drops tail items whose start lies past the viewport end, keeping at least
                    // one.
                    while (_showItemList.Count > 1 && (pos + lastItem.Position) * _directionFactor > _viewSize)
                    {
                        lastItem.Clear();
                        _itemObjPool.Recycle(lastItem.gameObject);
                        _showItemList.RemoveAt(_showItemList.Count - 1);
                        _max_show_index--;
                        lastItem = _showItemList[_showItemList.Count - 1];
                    }
                }
                if (_min_show_index > 0)
                {
                    var firstItem = _showItemList[0];
                    // Prepends while the first item starts below 0, leaving a gap before it; each
                    // new position uses the new item's own size.
                    while (_min_show_index > 0 && (pos + firstItem.Position) * _directionFactor > 0f)
                    {
                        var itemObj = _itemObjPool.Get();
                        var item = itemObj.GetComponent<UnlimitedItem>();
                        AttachChild(itemObj);
                        _min_show_index--;
                        item.Init(_min_show_index, GetItemData(_min_show_index), this);
                        item.Position = firstItem.Position - (_getItemSizeFun(item._baseItemData) + _spacing) * _directionFactor;
                        _showItemList.Insert(0, item);
                        firstItem = item;
                    }
                }
                _prePosition = pos;
            }
        }

        /// <summary>
        /// Returns null when no item is shown.
        /// </summary>
        public UnlimitedItem GetLastItem()
        {
            UnlimitedItem ret = null;
            if (_showItemList != null && _showItemList.Count > 0)
            {
                ret = _showItemList[_showItemList.Count - 1];
            }

            return ret;
        }
    }
}
