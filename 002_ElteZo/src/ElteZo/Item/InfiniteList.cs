/*
 * Recycles a fixed pool of cell objects so a ScrollRect can show a long data list. Data sizes the
 * content, then creates either one full pool of cells or one cell per item, whichever is fewer. On
 * every frame, Update compares the content offset with m_PrevPos. Once the offset passes two cell
 * strides, Update moves one line of cells from the front of the pool to its end, or the reverse
 * when scrolling back, and repositions and rebinds those cells through MoveItemToIndex and
 * UpdateItem. Pool slot i is kept showing data index m_CurrentIndex * PageScale + i. After a drag
 * ends, MoveToEnd runs every frame until its end or overflow threshold fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace ElteZo.Item
{
    //复用无限滚动  往下滚动的话会依次改变头部第一个位置，换到尾部第一个；往上滚反之
    public class InfiniteList : YMUIBehaviour
    {

        //滑动条内容
        [UIObject("Content")]
        public GameObject ContentGo { get; set; }

        //滑动条每个格子的间距
        public Vector2 m_ItemSpacing = new Vector2(0, 0);
        //实例化的item
        private List<RectTransform> m_InstantiateItems = new List<RectTransform>();
        //初始设置(一行几个/一列几个)
        public Vector2 m_Page;
        //滑动条格子模板
        public RectTransform m_Cell;
        //两端多显示的数目
        public int m_BufferNo;
        //复用的item的脚本
        public Type itemType;
        //验证是否需要改变
        private float m_PrevDirectionPos = -10000;
        public enum Direction
        {
            Horizontal,
            Vertical
        }
        //滑动的方向
        private Direction direction;

        //存储数据
        private IList m_Datas;
        //划走了的数目*CellScale
        private float m_PrevPos;
        //当前索引(划走的数目/Cell数目)
        private int m_CurrentIndex;
        //实例化大小
        private Vector2 m_InstantiateSize = Vector2.zero;
        //第一行|列起始点距离
        public float paddingTop;
        //实例化的Item容器
        public List<RectTransform> InstantiateItems
        {
            get
            {
                return m_InstantiateItems;
            }
        }

        //保存的数据
        public IList Datas
        {
            get
            {
                return m_Datas;
            }
        }

        //每个格子的大小
        public Vector2 CellRect
        {
            get
            {
                if (m_Cell != null)
                {
                    return m_Cell.sizeDelta;
                }
                else
                {
                    // Without a template, sizes and positions are computed for a 100 by 100 cell.
                    return new Vector2(100f, 100f);
                }

            }
        }

        //每个格子的大小(根据移动的方向判定,横向取其宽，纵向取其高)
        public float CellScale
        {
            get
            {
                return direction == Direction.Horizontal ? CellRect.x : CellRect.y;
            }
        }

        //当前Content的位置(根据是横向还是纵向和判定)
        public float DirectionPos
        {
            get
            {
                // Offset of the content along the scroll axis, read from its anchoredPosition.
                return direction == Direction.Horizontal ? m_Rect.anchoredPosition.x : m_Rect.anchoredPosition.y;
            }
        }

        //预实例化的大小
        public Vector2 InstantiateSize
        {
            get
            {
                // Computed once and then cached, so later changes to m_Page or m_BufferNo are not
                // picked up. In vertical mode m_Page is (visible rows, columns) and the buffer
                // adds rows. For example, m_Page (3,4) with m_BufferNo 2 gives (5,4), a pool of 20
                // cells.
                if (m_InstantiateSize == Vector2.zero)
                {
                    var x = direction == Direction.Horizontal ? m_Page.x : m_Page.x + m_BufferNo;
                    var y = direction == Direction.Horizontal ? m_Page.y + m_BufferNo : m_Page.y;
                    m_InstantiateSize = new Vector2(x, y);
                }
                return m_InstantiateSize;
            }
        }

        //页的元素数目
        public int PageCount
        {
            get
            {
                return (int)m_Page.x * (int)m_Page.y;
            }
        }

        //每次交换的元素数目(横向取x，纵向取y)
        public int PageScale
        {
            get
            {
                // Number of cells in one scrolled line: a vertical row holds m_Page.y cells, and a
                // horizontal column holds m_Page.x cells. Update rotates this many cells per step.
                return direction == Direction.Horizontal ? (int)m_Page.x : (int)m_Page.y;
            }
        }

        //预实例化的数目
        public int InstantiateCount
        {
            get
            {
                return (int)InstantiateSize.x * (int)InstantiateSize.y;
            }
        }

        //最大的划走的数目
        public float MaxPrevPos
        {
            get
            {
                Vector2 bound = GetRectByNum(m_Datas.Count);
                // Bound is (rows, columns) when vertical. Example: 45 items, m_Page (3,4) gives 12
                // rows, so up to 9 rows (9 cell strides, spacing included) can scroll off.
                var w = direction == Direction.Horizontal ? bound.y - m_Page.y : bound.x - m_Page.x;
                return w * (CellScale + (direction == Direction.Horizontal ? m_ItemSpacing.x : m_ItemSpacing.y));
            }
        }

        public float scale
        {
            get
            {
                // Sign that makes forward scrolling lower scale * DirectionPos on both axes,
                // because content x goes negative when scrolling right and content y goes positive
                // when scrolling down.
                return direction == Direction.Horizontal ? 1 : -1;
            }
        }

        /// <summary>
        /// Called after each bind with the data index, the data entry and the cell; it is not
        /// called for hidden cells.
        /// </summary>
        public Action<int, object, GameObject> UpdateItemCB;
        /// <summary>
        /// Both callbacks are fired only from MoveToEnd, after a drag has ended.
        /// </summary>
        public Action MoveToEndCB;
        public Action MoveOverFlowCB;
        /// <summary>
        /// Fired from Update whenever the content moved more than one unit since the previous
        /// frame.
        /// </summary>
        public Action UpdateCB;
        private ScrollRect m_ScrollRect;
        private RectTransform m_Rect;
        private int dataIndex = 0;


        //需要复写这个方法防止父类设置activeSelf和passEvent
        protected override void Awake()
        {
            base.Awake();
            m_ScrollRect = GetComponent<ScrollRect>();
            // The direction is fixed once here: horizontal whenever the ScrollRect's horizontal
            // flag is set, otherwise vertical. A ScrollRect must sit on the same object, and
            // ContentGo must already be set.
            direction = m_ScrollRect.horizontal ? Direction.Horizontal : Direction.Vertical;
            m_Rect = ContentGo.GetComponent<RectTransform>();

            // Drag end only arms isDragEnd; the end checks themselves run in Update.
            UIEventListenerMgr.RegisterEventListener<EndDragListener>(gameObject, OnDragEnd);
        }
        /// <summary>
        /// Every pooled cell needs a component implementing this interface, because UpdateItem
        /// fetches it and calls it without a null check.
        /// </summary>
        public interface IInfiniteListItem//格子里的物体需要拥有该接口
        {
            void UpdateItem(int index, GameObject go, System.Object data, ScrollRect ScrollRect = null);
            void RefreshItemUI();//刷新ItemUI显示
        }

        //根据几行几列加载Content的范围
        public void Data(System.Object data)
        {
            //设置数据
            m_Datas = data as IList;
            //从Items中删除所有的GameObject(已经实例化的复用)
            var index = 0;
            // Removing slot 0 until the list is empty destroys the whole pool, so all cells are
            // recreated for the new data. The data must be an IList, since its Count is read right
            // after.
            while (m_InstantiateItems.Count > 0)
            {
                this.RemoveItem(index);
            }
            //设置Content的边界 (计算出先设置的X行Y列)
            this.SetBound(this.GetRectByNum(m_Datas.Count));
            //划走数目
            this.m_PrevPos = 0f;
            //根据数据设置等待循环的实例化数目
            this.dataIndex = 0;
            //当前索引
            this.m_CurrentIndex = 0;

            // The scroll offset, m_PrevPos and m_CurrentIndex are reset together so that pool slot
            // i again shows data index i.
            this.m_Rect.anchoredPosition = new Vector2(0f, 0f);
            //数据多于预实例化数目时，只实例化InstantiateCount数目个Items
            if (m_Datas.Count > InstantiateCount)
            {
                // Larger data gets one full pool. For example, a 20-cell pool with 45 items
                // creates 20 cells, and the remaining items are reached by rotation in Update.
                while (m_InstantiateItems.Count < InstantiateCount)
                {
                    this.CreateItem(m_InstantiateItems.Count);
                }
                return;
            }
            while (m_InstantiateItems.Count > m_Datas.Count)
            {
                this.RemoveItem(m_InstantiateItems.Count - 1);
            }
            // Smaller data gets one cell per item, for example 7 cells for 7 items.
            while (m_InstantiateItems.Count < m_Datas.Count)
            {
                this.CreateItem(m_InstantiateItems.Count);
            }
        }

        public void UpdateData(System.Object data)
        {
            // Only swaps the list reference. Content size, the pool and bound cells stay as they
            // are until something rebinds them, such as a scroll step, DelListItem or
            // ResetContentSize.
            m_Datas = data as IList;
        }

        //实例化Cell(复用)
        private void CreateItem(int index)
        {
            var tmp = (RectTransform)Instantiate(m_Cell);
            tmp.SetParent(ContentGo.transform, false);
            // Top-left anchoring measures positions from the content's top-left corner, with y
            // going negative downwards.
            tmp.anchorMax = Vector2.up;
            tmp.anchorMin = Vector2.up;
            // This matches GetPosByIndex, because the pool is m_Page.y wide in vertical mode and
            // m_Page.x tall in horizontal mode. Example: vertical, 4 columns, 100 by 100 cells,
            // spacing 10. Index 5 is column 1, row 1, so it lands at (160, -160 - paddingTop).
            tmp.anchoredPosition = direction == Direction.Horizontal ? new Vector2(Mathf.Floor((index) / InstantiateSize.x) * (CellRect.x + m_ItemSpacing.x) + CellRect.x / 2, -((index) % InstantiateSize.x) * (CellRect.y + m_ItemSpacing.y) - paddingTop - CellRect.y / 2) : new Vector2((index) % InstantiateSize.y * (CellRect.x + m_ItemSpacing.x) + CellRect.x / 2, -Mathf.Floor((index) / InstantiateSize.y) * (CellRect.y + m_ItemSpacing.y) - paddingTop - CellRect.y / 2);
            m_InstantiateItems.Add(tmp);
            //初始化Items下挂载脚本
            if (tmp.gameObject.GetComponent(itemType) == null)
            {
                // The itemType component is added only when the clone does not already carry one.
                tmp.gameObject.AddComponent(itemType);
            }
            // Binds to the data index equal to the pool position, which assumes the pool currently
            // starts at data index 0.
            this.UpdateItem(index, tmp.gameObject);
        }

        //移除item
        private void RemoveItem(int index)
        {
            //得到删除的索引item
            var tmp = m_InstantiateItems[index];
            //将该索引的Item从InstantiateItems移除，该操作之后索引可能会改变
            m_InstantiateItems.Remove(tmp);
            //删除该物体
            DestroyImmediate(tmp.gameObject);
        }

        //清空data
        private void RemoveAll()
        {
            for (var i = 0; i < m_InstantiateItems.Count; i++)
            {
                if (m_InstantiateItems[i] != null)
                {
                    // Destroy is deferred to the end of the frame, while the list itself is
                    // emptied at once.
                    Destroy(m_InstantiateItems[i].gameObject);
                }
            }
            m_InstantiateItems.Clear();
        }

        //根据数量算出X.Y个数量(设置行列数目)
        private Vector2 GetRectByNum(int num)
        {
            // Returns (rows, columns). Vertical mode keeps m_Page.y columns and needs ceil(num /
            // m_Page.y) rows; horizontal mode keeps m_Page.x rows and needs ceil(num / m_Page.x)
            // columns. For example, 10 items in 4 columns gives (3, 4).
            return direction == Direction.Horizontal ? new Vector2(m_Page.x, (float)Mathf.CeilToInt(num / m_Page.x)) : new Vector2((float)Mathf.CeilToInt(num / m_Page.y), m_Page.y);
        }

        //设置Content的大小
        private void SetBound(Vector2 bound)
        {
            // n cells take n strides minus one spacing, plus 5 units of end padding. Example: 3
            // rows 100 high with spacing 10 give 2*110+100+5 = 325, plus paddingTop.
            m_Rect.sizeDelta = new Vector2((bound.y - 1) * (CellRect.x + m_ItemSpacing.x) + CellRect.x + 5f,
                                                    (bound.x - 1) * (CellRect.y + m_ItemSpacing.y) + CellRect.y + 5f + paddingTop);
        }


        //每帧都来刷新并交换Item
        private void Update()
        {
            float space;
            space = direction == Direction.Horizontal ? m_ItemSpacing.x : m_ItemSpacing.y;
            if (UpdateCB != null)
            {
                // A threshold of one unit keeps tiny jitter from firing UpdateCB. Because
                // m_PrevDirectionPos starts far away at -10000, the first frame normally fires it.
                if (Math.Abs(DirectionPos - m_PrevDirectionPos) > 1)
                {
                    UpdateCB();
                }
            }
            m_PrevDirectionPos = DirectionPos;

            // Forward step fires once the content has passed m_PrevPos by more than two strides.
            // Example: vertical, cell 100, spacing 10, m_PrevPos 0. Scrolling the content past y =
            // 220 moves one row.
            while (scale * DirectionPos - m_PrevPos < -(CellScale + space) * 2)
            {
                // No rotation happens past the last line. Returning here also skips the drag-end
                // check for this frame.
                if (m_PrevPos <= -MaxPrevPos)
                {
                    return;
                }
                m_PrevPos -= (CellScale + space);

                var temp = m_InstantiateItems.GetRange(0, PageScale);//得到一页的格子
                m_InstantiateItems.RemoveRange(0, PageScale);//去除第一页的item
                m_InstantiateItems.AddRange(temp);//尾部添加一页Item
                for (var i = 0; i < temp.Count; i++)
                {
                    // After AddRange, Count is the full pool, so the moved line goes one pool
                    // length past the current first line. With 20 cells, 4 columns and
                    // m_CurrentIndex 0, it takes indices 20 to 23.
                    this.MoveItemToIndex(m_CurrentIndex * PageScale + m_InstantiateItems.Count + i, temp[i]);//需要放在尾部的后一页的位置
                }
                m_CurrentIndex++;
                dataIndex = m_CurrentIndex * PageScale;
            }
            // Backward step fires within one stride of m_PrevPos, one stride short of the forward
            // threshold. As a result, a step just taken in either direction is not undone on the
            // next pass of these loops.
            while (scale * DirectionPos - m_PrevPos > -(CellScale + space))
            {
                // Rounding tolerates float error accumulated by repeatedly adding and subtracting
                // the stride.
                if (Mathf.RoundToInt(m_PrevPos) >= 0)
                {
                    break;
                }
                m_PrevPos += (CellScale + space);
                m_CurrentIndex--;
                if (m_CurrentIndex < 0)
                {
                    return;
                }
                // The last line of the pool becomes the first line, and is bound to the data line
                // just before the old first line.
                var temp = m_InstantiateItems.GetRange(m_InstantiateItems.Count - PageScale, PageScale);
                m_InstantiateItems.RemoveRange(m_InstantiateItems.Count - PageScale, PageScale);
                m_InstantiateItems.InsertRange(0, temp);
                for (var i = 0; i < temp.Count; i++)
                {
                    MoveItemToIndex(m_CurrentIndex * PageScale + i, temp[i]);
                }
                dataIndex = m_CurrentIndex * PageScale;
            }
            // Stays armed every frame until MoveToEnd reaches one of its thresholds.
            if (isDragEnd)
            {
                MoveToEnd();//移动到底端
            }
        }

        //移动到的索引和该索引对应位置
        private void MoveItemToIndex(int index, RectTransform item)
        {
            item.anchoredPosition = GetPosByIndex(index);
            UpdateItem(index, item.gameObject);
        }

        //第一个位置在左上角，根据索引得到在Content中的相对位置
        private Vector2 GetPosByIndex(int index)
        {
            float x, y;
            // In both modes, local x holds the row and y the column. Horizontal mode fills a
            // column of m_Page.x rows before moving right; vertical mode fills a row of m_Page.y
            // columns before moving down. Example: vertical with 4 columns puts index 9 at row 2,
            // column 1.
            if (direction == Direction.Horizontal)//Horizontal=0
            {
                x = index % m_Page.x;
                y = Mathf.FloorToInt(index / m_Page.x);
            }
            else//是纵向listView
            {
                x = Mathf.FloorToInt(index / m_Page.y);
                y = index % m_Page.y;
            }
            return new Vector2(y * (CellRect.x + m_ItemSpacing.x) + CellRect.x / 2,
                                  -x * (CellRect.y + m_ItemSpacing.y) - paddingTop - CellRect.y / 2);
        }

        //更新Item->脚本UpdateItem(index,item)
        private void UpdateItem(int index, GameObject item)
        {
            // Cells past the end of the data are hidden and not bound, which is how a partial last
            // line or a shrunk list shows blanks.
            if (index < m_Datas.Count)
            {
                if (!item.activeSelf)
                {
                    item.SetActive(true);
                }
            }
            else
            {
                item.SetActive(false);
                return;
            }
            if (item.activeSelf)
            {
                var m_ItemScripts = item.GetComponent<IInfiniteListItem>();
                var m_ScrollRect = GetComponent<ScrollRect>();
                m_ItemScripts.UpdateItem(index, item, m_Datas[index], m_ScrollRect);

                if (UpdateItemCB != null)
                {
                    UpdateItemCB(index, m_Datas[index], item);
                }
            }
        }


        public void DelListItem(RectTransform rectTransform)//移除列表某个数据
        {
            // Defaults to Count, so an unknown cell refreshes nothing while the content is still
            // resized.
            int index = m_InstantiateItems.Count;
            for (var index1 = 0; index1 < m_InstantiateItems.Count; index1++)
            {
                var item = m_InstantiateItems[index1];
                
                if (item == rectTransform)
                {
                    index = index1;
                    
                    break;
                }
            }
            // Rebinds from the given cell onwards, mapping slot i to data index i + m_CurrentIndex
            // * PageScale. m_Datas is not changed here, so this shows a removal only if the list
            // already reflects it; cells past the data end get hidden.
            for (var i = index; i < m_InstantiateItems.Count; i++)//从当前rectTransform开始刷新后面的item数据
            {
                var item = m_InstantiateItems[i];
                UpdateItem(i + m_CurrentIndex * PageScale, item.gameObject);
            }
            SetBound(GetRectByNum(m_Datas.Count));
        }

        public void RefreshItemUI()
        {
            for (var i = 0; i < m_InstantiateItems.Count; i++)
            {
                var item = m_InstantiateItems[i];
                if (item.gameObject.activeSelf)
                {
                    // Active cells without the interface are skipped instead of failing.
                    var itemScript = item.GetComponent<IInfiniteListItem>();

                    if (itemScript != null)
                    {
                        itemScript.RefreshItemUI();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the hidden cells in pool order with data starting at index, e.g. after items were
        /// appended, then creates cells for the items still without one, up to the pool size.
        /// </summary>
        public void ResetContentSize(int index)
        {
            this.SetBound(GetRectByNum(m_Datas.Count));

            for (var i = 0; i < m_InstantiateItems.Count; i++)
            {
                // Hidden cells are filled with consecutive data indices in pool order; their
                // positions are left unchanged.
                if (!m_InstantiateItems[i].gameObject.activeSelf)
                {
                    UpdateItem(index, m_InstantiateItems[i].gameObject);
                    index++;
                }
            }
            // Growth stops at the pool size or the data count, whichever is smaller. Each new cell
            // sits at, and binds to, its pool position.
            while (m_InstantiateItems.Count < InstantiateCount && m_InstantiateItems.Count < m_Datas.Count)
            {
                this.CreateItem(m_InstantiateItems.Count);
            }
        }

        private bool isDragEnd = false;

        private void MoveToEnd()
        {
            // A height of 200 is used when no cell exists to measure.
            float itemHeight = 200;
            if (m_InstantiateItems.Count > 0)
            {
                itemHeight = direction == Direction.Horizontal ? m_InstantiateItems[0].rect.width : m_InstantiateItems[0].rect.height;
            }
            // Furthest scroll along the scroll axis (-scale * DirectionPos grows forward on both
            // axes). Pulling more than two thirds of a cell past it counts as overflow; coming
            // within 100 units counts as reaching the end.
            var a = direction == Direction.Horizontal ? m_Rect.sizeDelta.x - m_ScrollRect.viewport.rect.width : m_Rect.sizeDelta.y - m_ScrollRect.viewport.rect.height;
            // Example: content 1315, viewport 600, cell 100 gives a = 715, overflow past 781.7 and
            // end past 615. Any overflow also passes the end check, so both callbacks fire on the
            // same frame.
            if (-scale * DirectionPos > a + itemHeight / 3 * 2)
            {
                if (MoveOverFlowCB != null)
                {
                    MoveOverFlowCB();
                }
                isDragEnd = false;
            }
            if (-scale * DirectionPos > a - 100)
            {
                if (MoveToEndCB != null)
                {
                    MoveToEndCB();
                }
                isDragEnd = false;
            }
        }

        private void OnDragEnd(GameObject go, BaseEventData eventData)
        {
            isDragEnd = true;//开启监听
        }

        public void Clear()
        {
            // Destroys the pool and stops listening for drag end; m_Datas and the scroll counters
            // are left as they are.
            RemoveAll();
            UIEventListenerMgr.RemoveEventListener<EndDragListener>(gameObject);
        }

        //这个方法会得到当前所有实例化的Items，而不是现在看到的Items
        public List<RectTransform> GetListItemGroup()
        {
            return m_InstantiateItems;
        }

        public void SetDataByLua(LuaTable table)
        {
            // The array from the Lua table is handed to Data as its IList.
            var values = table.ToArray();
            Data(values);
        }

        public void UpdateDataByLua(LuaTable table)
        {
            var values = table.ToArray();
            UpdateData(values);
        }
        //获取实例化的Items
        public ArrayList getInstantiateItems()
        {
            // Returns a copy, unlike GetListItemGroup, so the caller can change it without
            // altering the pool.
            var arrayList = new ArrayList();
            for (var i = 0; i < m_InstantiateItems.Count; i++)
            {
                arrayList.Add(m_InstantiateItems[i]);
            }
            return arrayList;
        }
    }

}
