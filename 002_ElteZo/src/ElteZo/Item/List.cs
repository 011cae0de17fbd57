/*
 * Keeps an ordered list of caller-supplied GameObjects inside a ScrollRect whose content carries a
 * GridLayoutGroup, and sizes that content to fit them. SetList, AddItemBasedIndex and
 * ResetItemIndex fill or reorder the list. SetList and AddItemBasedIndex parent the items under
 * the content and then call ResetListSize, which computes height or width from the grid's cell
 * size, spacing and padding. Members that read _content, _scrollRect or _viewPort directly need
 * Init, or the lazy properties, to have run first. ScrollItemToViewPort moves the content so that
 * an item's row or column starts at the top or left edge. While IsLoadedHead is set, Update asks
 * for more items through LoadHeadCallBack as the content scrolls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FramePlugins;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo.Item
{
    public class List : QuaveTor
    {
        /// <summary>
        /// The list order is the layout order. SetList appends its items under the content in list
        /// order, while AddItemBasedIndex and ResetItemIndex set sibling indices to their list
        /// positions.
        /// </summary>
        private List<GameObject> _listItemGroup = new List<GameObject>();

        //预加载的Item数
        public int InitialItemNum { get; set; }

        //每次加载的Item数
        public int BufferSize { get; set; }

        private GameObject _content = null;
        private GameObject _viewPort = null;
        private ScrollRect _scrollRect = null;
        private bool _isVertical = true;
        /// <summary>
        /// Decides whether the current items are destroyed when the next SetList replaces them.
        /// </summary>
        private bool _isAutoDestroy = false;

        public bool IsLoadedHead = false;
        public Action<int> LoadHeadCallBack = null;//里面参数必须为int 
        /// <summary>
        /// Counts how many load requests Update has made; each request moves the next threshold one
        /// buffer further.
        /// </summary>
        private int loadedBufferSize = 0;//loadHead一次改加载多少个item

        #region InitGameObject

        public GameObject Content
        {
            get
            {
                if (_content == null)
                {
                    // The content is lazily taken from the first entry of the GameObjectList
                    // component.
                    _content = gameObject.GetComponent<GameObjectList>().GameObjectLst[0];
                }
                return _content;
            }
        }

        public GameObject ViewPort
        {
            get
            {
                if (_viewPort == null)
                {
                    // Looked up by child name, while Init takes the ScrollRect's viewport instead.
                    _viewPort = gameObject.transform.Find("Viewport").gameObject;
                }
                return _viewPort;
            }
        }

        public ScrollRect scrollRect
        {
            get
            {
                if (_scrollRect == null)
                {
                    _scrollRect = gameObject.GetComponent<ScrollRect>();
                }
                return _scrollRect;
            }
        }


        public bool isVertical
        {
            // Only ResetListSize and ScrollItemToViewPort read this flag, and SetList overwrites
            // it.
            set { _isVertical = value; }
            get { return _isVertical; }
        }

        protected void Update()
        {
            if (IsLoadedHead)
            {
                var gridLayoutGroup = _content.GetComponent<GridLayoutGroup>();
                var cellSize = gridLayoutGroup.cellSize;
                var spacing = gridLayoutGroup.spacing;
                // Threshold is loadedBufferSize buffers of rows. Example: BufferSize 10, cell 100,
                // spacing 10. The first frame triggers at offset 0, and the next trigger comes at
                // y >= 1100. At most one request is made per frame.
                var offset = loadedBufferSize * BufferSize * (cellSize.y + spacing.y);
                if (_content.GetComponent<RectTransform>().anchoredPosition.y >= offset)
                {
                    // Passes the index of the first item to load; with InitialItemNum 20 and
                    // BufferSize 10, the requests are 20, 30, 40 and so on.
                    LoadHeadCallBack(InitialItemNum + loadedBufferSize * BufferSize);
                    loadedBufferSize++;
                }
            }
        }

        #endregion

        #region Initialized

        private void Init()
        {
            if (gameObject != null)
            {
                // Without a GameObjectList, _content stays null, so items are only stored and
                // never parented or sized.
                if (_content == null && gameObject.GetComponent<GameObjectList>() != null)
                {
                    _content = gameObject.GetComponent<GameObjectList>().GameObjectLst[0];
                }

                if (_scrollRect == null)
                {
                    _scrollRect = gameObject.GetComponent<ScrollRect>();
                }


                if (_viewPort == null)
                {
                    // Requires a ScrollRect on this object, since its viewport is read here.
                    _viewPort = _scrollRect.viewport.gameObject;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary> 
        /// 设置列表 
        /// </summary>
        public void SetList(List<GameObject> gameobjectList, bool isVertical = true, bool isAutoDestroy = false)
        {
            Init();
            _isVertical = isVertical;
            // Old items are detached first, and destroyed only if the previous SetList asked for
            // it.
            for (var i = 0; i < _listItemGroup.Count; i++)
            {
                var item = _listItemGroup[i];
                if (item != null)
                {
                    item.transform.SetParent(null, false);
                    if (_isAutoDestroy)
                    {
                        Destroy(item);
                    }
                }
            }

            _listItemGroup.Clear();

            _listItemGroup.AddRange(gameobjectList);
            // Assigned only after the loop, so the flag passed now applies to this list's items
            // when it is replaced next time.
            _isAutoDestroy = isAutoDestroy;
            //如果content不为空，则放入到Content下，否则只添加到GameObjectList里
            if (_content != null)
            {
                for (var i = 0; i < _listItemGroup.Count(); i++)
                {
                    _listItemGroup[i].transform.SetParent(_content.transform, false);
                    var component = _listItemGroup[i].GetComponent<ListItemBehaviour>();
                    if (component != null)
                    {
                        // Items with a ListItemBehaviour get this list's ScrollRect.
                        component.ScrollRect = _scrollRect;
                    }
                }

                ResetListSize();
            }
        }

        /// <summary>
        /// 清空列表 
        /// </summary>
        public void Clear(bool destoryObject = false)
        {
            // Only empties the list: content size is not recomputed, and objects that are not
            // destroyed stay under the content.
            if (destoryObject)
            {
                foreach (var go in _listItemGroup)
                {
                    Destroy(go);
                }
            }
            _listItemGroup.Clear();
        }

        /// <summary> 
        /// 添加item 
        /// </summary> 
        public void AddItemBasedIndex(GameObject listItem, int index)
        {
            Init();
            if (listItem != null)
            {
                // Indices past the end append. A negative index is not clamped, and List.Insert
                // throws ArgumentOutOfRangeException for it.
                if (index > _listItemGroup.Count)
                {
                    index = _listItemGroup.Count;
                }

                _listItemGroup.Insert(index, listItem);
                //如果content不为空，则放入到Content下，否则只添加到GameObjectList里
                if (_content != null)
                {
                    listItem.transform.SetParent(_content.transform, false);
                    // Matches the list position when the content's children are exactly the listed
                    // items in the same order.
                    listItem.transform.SetSiblingIndex(index);
                    var component = listItem.GetComponent<ListItemBehaviour>();
                    if (component != null)
                    {
                        component.ScrollRect = _scrollRect;
                    }

                    ResetListSize();
                }
            }
        }

        /// <summary> 
        /// 移除列表某个item 
        /// </summary> 
        public void RemoveListItem(GameObject listItem)
        {
            if (listItem != null)
            {
                if (_listItemGroup.Contains(listItem))
                {
                    // The object is only dropped from the list; it stays parented under the
                    // content.
                    _listItemGroup.Remove(listItem);
                    ResetListSize();
                }

            }
        }

        /// <summary> 
        /// 重设列表大小 
        /// </summary> 
        public void ResetListSize()
        {
            var gridLayoutGroup = _content.GetComponent<GridLayoutGroup>();

            var rectTransform = _content.gameObject.GetComponent<RectTransform>();
            var cellSize = gridLayoutGroup.cellSize;

            var contentSize = rectTransform.sizeDelta;

            var spacing = gridLayoutGroup.spacing;
            if (_isVertical)
            {
                var lines = GetRows();
                var paddingTop = gridLayoutGroup.padding.top;

                // Example: 10 items in 3 columns give 4 rows; with cell 100, spacing 10 and
                // padding 5, the height is 440-10+5+10 = 445. With no items, the height is
                // paddingTop + 10 - spacing.y.
                var resultHeight = lines * (cellSize.y + spacing.y) - spacing.y + paddingTop + 10; //计算实际的高度

                rectTransform.sizeDelta = new Vector2(contentSize.x, resultHeight);
            }
            else
            {
                var paddingLeft = _content.GetComponent<GridLayoutGroup>().padding.left;

                // Treats the items as a single row. Example: 5 items, cell 100, spacing 10, no
                // padding give 4*110+100+10 = 550.
                var resultWidth = (_listItemGroup.Count - 1) * (cellSize.x + spacing.x) + cellSize.x + paddingLeft + 10; //计算实际的宽度

                _content.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(resultWidth, contentSize.y);
            }
        }

        /// <summary>
        /// 根据Content宽度计算的行数
        /// </summary>
        public int GetRows()
        {
            var gridLayoutGroup = _content.GetComponent<GridLayoutGroup>();
            var rectTransform = _content.gameObject.GetComponent<RectTransform>();
            // n cells fit when n*cell + (n-1)*spacing <= width, that is n <= (width + spacing) /
            // (cell + spacing). The 0.001 keeps an exact fit from rounding down. Example: width
            // 340, cell 100, spacing 20 give 3 columns, so 10 items make 4 rows.
            var columns = Mathf.Max(1, Mathf.FloorToInt((rectTransform.rect.size.x - gridLayoutGroup.padding.horizontal + gridLayoutGroup.spacing.x + 0.001f) / (gridLayoutGroup.cellSize.x + gridLayoutGroup.spacing.x)));
            var rows = Mathf.CeilToInt(_listItemGroup.Count / (float)columns);
            return rows;
        }

        public int GetLines()
        {
            var gridLayoutGroup = _content.GetComponent<GridLayoutGroup>();
            var rectTransform = _content.gameObject.GetComponent<RectTransform>();
            // The same fit test along the height, giving the number of columns a column-wise grid
            // needs.
            var rows = Mathf.Max(1, Mathf.FloorToInt((rectTransform.rect.size.y - gridLayoutGroup.padding.vertical + gridLayoutGroup.spacing.y + 0.001f) / (gridLayoutGroup.cellSize.y + gridLayoutGroup.spacing.y)));
            var columns = Mathf.CeilToInt(_listItemGroup.Count / (float)rows);
            return columns;
        }

        /// <summary>
        /// 获取index下的gameObject
        /// </summary>
        /// <returns></returns>
        public GameObject GetListItemByIndex(int index)
        {
            GameObject listItem = null;
            // The index is not range-checked, so List throws ArgumentOutOfRangeException outside 0
            // to Count - 1.
            if (_listItemGroup[index] != null)
            {
                listItem = _listItemGroup[index];
            }

            return listItem;
        }

        /// <summary>
        /// 滑动item至视口
        /// </summary>
        public void ScrollItemToViewPort(int itemIndex)
        {
            Init();
            //目标位置
            var targetPosition = 0.0f;

            var cellSize = _content.GetComponent<GridLayoutGroup>().cellSize;
            var spacing = _content.GetComponent<GridLayoutGroup>().spacing;

            var contentSize = _content.gameObject.GetComponent<RectTransform>().sizeDelta;
            var viewPortSize = _viewPort.gameObject.GetComponent<RectTransform>().rect;

            var localPosition = _content.gameObject.GetComponent<Transform>().localPosition;

            if (_isVertical)
            {
                var grid = _content.GetComponent<GridLayoutGroup>();
                var columns = Mathf.Max(1, Mathf.FloorToInt((_content.GetComponent<RectTransform>().rect.size.x - grid.padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                // Turns the item index into its row index.
                itemIndex /= columns;
                if (itemIndex > 0)
                {
                    // Offset to the end of the row before the item's row plus one spacing. Example:
                    // row 3, cell 100, spacing 10: 10+2*110+100 = 330.
                    targetPosition = (spacing.y + (itemIndex - 1) * (cellSize.y + spacing.y) + cellSize.y);
                }

                // Content shorter than the viewport cannot scroll, so it stays at 0. Otherwise the
                // target is capped at the largest scroll offset.
                var vheight = contentSize.y - viewPortSize.height; //不滚动时的那段长度

                if (vheight < 0.0f)
                {
                    targetPosition = 0.0f;
                }
                else
                {
                    if (targetPosition > vheight)
                    {
                        targetPosition = vheight;
                    }
                }

               

                // Sets localPosition rather than anchoredPosition, moving the content up by the
                // target offset.
                _content.gameObject.GetComponent<Transform>().localPosition =
                    new Vector3(localPosition.x, targetPosition, localPosition.z);
            }
            else
            {
                // The index is used directly as a column here, without dividing by the row count.
                // Example: index 4, cell 100, spacing 10 give 10+3*110+100 = 440.
                if (itemIndex > 0)
                {
                    targetPosition = (spacing.x + (itemIndex - 1) * (cellSize.x + spacing.x) + cellSize.x);
                }

                var vheight = contentSize.x - viewPortSize.width; //不滚动时的那段长度

                if (vheight < 0.0f)
                {
                    targetPosition = 0.0f;
                }
                else
                {
                    if (targetPosition > vheight)
                    {
                        targetPosition = vheight;
                    }
                }

              

                // The offset is negated because the content moves left to bring later columns into
                // view. Content 1000 in a 600 viewport caps the example above at 400, so x becomes
                // -400.
                _content.gameObject.GetComponent<Transform>().localPosition =
                    new Vector3(-targetPosition, localPosition.y, localPosition.z);
            }
        }


        /// <summary>
        /// 取消Grid布局
        /// </summary>
        public void DisableGridLayout()
        {
            //容器不为空，取消布局
            if (Content != null)
            {
                var gridLayout = Content.GetComponent<GridLayoutGroup>();

                if (gridLayout != null)
                {
                    // Children keep their current positions while the grid is disabled.
                    gridLayout.enabled = false;
                }
            }
        }

        /// <summary>
        /// 启用Grid布局
        /// </summary>
        public void EnableGridLayout()
        {
            //容器不为空，启用布局
            if (Content != null)
            {
                var gridLayout = Content.GetComponent<GridLayoutGroup>();

                if (gridLayout != null)
                {
                    gridLayout.enabled = true;
                }
            }
        }

        private void InitLoadHead()
        {
            // Requests index 0 and then index BufferSize through the callback.
            LoadHeadCallBack(0);//预设加载
            LoadHeadCallBack(BufferSize);//开启BufferSize数目的组件
        }
        /// <summary>
        /// 取消Scroll
        /// </summary>
        public void DisableScroll()
        {
            // Acts only once _scrollRect has been filled by Init or by the scrollRect property.
            if (_scrollRect != null)
            {
                _scrollRect.enabled = false;
            }
        }

        /// <summary>
        /// 启用Scroll
        /// </summary>
        public void EnableScroll()
        {
            if (_scrollRect != null)
            {
                _scrollRect.enabled = true;
            }
        }

        /// <summary>
        /// 重设item位置 
        /// </summary>
        public void ResetItemIndex(GameObject listItem, int index)
        {
            Init();
            if (listItem != null)
            {
                // Removing first makes the clamp and insert work on the list without this item. An
                // item that was not listed is added, but it is not parented.
                _listItemGroup.Remove(listItem);

                if (index > _listItemGroup.Count)
                {
                    index = _listItemGroup.Count;
                }
                _listItemGroup.Insert(index, listItem);
                listItem.transform.SetSiblingIndex(index);

            }
        }



        /// <summary>
        /// 获取ListGameObject数量 
        /// </summary>
        public int GetListItemCount()
        {
            if (_listItemGroup != null)
            {
                return _listItemGroup.Count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary> 
        /// 获取列表 
        /// </summary>
        public List<GameObject> GetListItemGroup()
        {
            return _listItemGroup;

        }


        public void SetListByLua(LuaTable table, bool isVertical, bool isAutoDestroy = false)
        {
            var luaGameObjectArr = table.ToArray();
            // Cast throws InvalidCastException when enumerated if any table value is not a
            // GameObject.
            var gameObjectList = luaGameObjectArr.Cast<GameObject>().ToList();

            SetList(gameObjectList, isVertical, isAutoDestroy);
        }

        #endregion
    }
}
