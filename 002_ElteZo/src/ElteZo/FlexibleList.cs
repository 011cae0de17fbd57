/*
 * Presents a vertically scrolling list that keeps a component instance only for items near the
 * viewport. Each item holds its data, size and offset, and items are kept both in a list for order
 * and in a dictionary keyed by data for lookup; add, remove, sort and clear only change these and
 * mark the content dirty. Each Update, UpdateVisiableItems derives the view window from the
 * content position. When the window moved or the content is dirty, DoLayout walks all items top to
 * bottom, assigning offsets and showing, deactivating or releasing components. Sizes and data
 * binding come from an IContentProvider, which must be set before any item is added.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace ElteZo
{
    [RequireComponent(typeof(ScrollRect))]
    public class FlexibleList : MonoBehaviour, IEndDragHandler
    {
        /// <summary>
        /// Widens the layout range by this amount above and below the viewport. Items inside that
        /// margin but outside the view keep their component, deactivated; items beyond it have
        /// their component released.
        /// </summary>
        public float extents = 0f; // list中心到content边的距离(对于宽度，就是半个宽度)
        private System.Action _onEndDrag;

        /// <summary>
        /// Adds each element as a separate item keyed by the element itself, so an element already
        /// in the list makes itemsDict.Add throw partway through the loop.
        /// </summary>
        public void AddList<T>(List<T> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                addItemImpl(list[i]);
            }
            contentDirty = true;
        }

        #region Events
        public event System.Action<int, object> onItemShow;
        /// <summary>
        /// Returns the delegate as object so the caller can hand the same instance back to
        /// RemoveOnItemShow.
        /// </summary>
        public object AddOnItemShow(System.Action<int, object> act)
        {
            onItemShow += act;
            return act;
        }
        public void RemoveOnItemShow(System.Action<int, object> act)
        {
            onItemShow -= act;
        }
        public event System.Action<int, object> onItemHide;
        public object AddOnItemHide(System.Action<int, object> act)
        {
            onItemHide += act;
            return act;
        }
        public void RemoveOnItemHide(System.Action<int, object> act)
        {
            onItemHide -= act;
        }
        /// <summary>
        /// Raised from Update by CheckOverDrag while the list is pulled more than one unit past
        /// either end.
        /// </summary>
        public event System.Action<float> onOverDrag;
        #endregion
        #region Pool

        /// <summary>
        /// 对象池管理
        /// </summary>
        public GameObjectPoolManager pool;
        /// <summary>
        /// Forces the next UpdateVisiableItems to run a layout even when the view window has not
        /// moved.
        /// </summary>
        private bool contentDirty = false;

        /// <summary>
        /// When set, these take precedence over pool and over Instantiate/Destroy; they receive the
        /// item data plus the prefab or the instance.
        /// </summary>
        public Func<object, Component, Component> allocFunc;
        public System.Action<object, Component> releaseFunc;

        #endregion
        /// <summary>
        /// Both start at MaxValue so the first comparison in UpdateVisiableItems differs from any
        /// real position and the first Update always lays out.
        /// </summary>
        private float updatedPos1 = float.MaxValue;// 已布局的可视范围上限
        private float updatedPos2 = float.MaxValue;// 已布局的可视范围下限
        #region UI Components变量
        private RectTransform _suffix;
        //---UI Components
        private ScrollRect _scroll_rect;

        #endregion
        #region 公共变量
        //---遍历的列表
        public ScrollRect scrollRect
        {
            get
            {
                if (this._scroll_rect == null)
                {
                    this._scroll_rect = GetComponent<ScrollRect>();
                }
                return _scroll_rect;
            }
        }

        #endregion

        private GameObjectPoolManager _poolManager;
        /// <summary>
        /// Created lazily as a child GameObject named pool on first access, then reused.
        /// </summary>
        public GameObjectPoolManager poolManager
        {
            get
            {
                if (this._poolManager == null)
                {
                    this._poolManager = new GameObject("pool").AddComponent<GameObjectPoolManager>();
                    this._poolManager.transform.SetParent(this.transform);
                }
                return _poolManager;
            }
        }

        #region 布局代码

        /// <summary>
        /// 列表项对象
        /// </summary>
        public class FlexibleItem
        {
            /// <summary>
            /// Written only by DoLayout: 0 for the first item and decreasing by each preceding
            /// size, e.g. sizes 100 and 60 give offsets 0, -100 and -160.
            /// </summary>
            public float offset;//在content中的相对y坐标
            public ItemState state;  //当前状态（初始、显示、已隐藏）
            public bool blur; // 是否是粗略计算至size的
            public float size; // （高度）
            public Component component;//当前项的对象实例
            public object data;//当前项的数据
        }
        #region list item provider
        public interface IContentProvider
        {
            Component GetItemPrefab(object data);
            void SetItemData(Component c, object d);
            /// <summary>
            /// MeauseItemBlurSize returns a positive estimate to defer exact measuring; any value
            /// of 0 or less makes the list call MeauseItemSize at once.
            /// </summary>
            float MeauseItemSize(object data);
            float MeauseItemBlurSize(object data);
        }
        /// <summary>
        /// Adapts loose delegates to IContentProvider; without a blur delegate it reports -1, so
        /// every item is measured exactly when added.
        /// </summary>
        private class ContentProviderWrapper : IContentProvider
        {
            private readonly Func<object, Component> funcGetItemPrefab;
            private readonly Func<object, float> funcMeauseItemSize;
            private readonly Action<Component, object> funcSetItemData;
            private readonly Func<object, float> funcMeauseItemBlurSize;

            public ContentProviderWrapper(Func<object, Component> funcGetItemPrefab, Func<object, float> funcMeauseItemSize, Action<Component, object> funcSetItemData, Func<object, float> funcMeauseItemBlurSize = null)
            {
                this.funcGetItemPrefab = funcGetItemPrefab;
                this.funcMeauseItemSize = funcMeauseItemSize;
                this.funcSetItemData = funcSetItemData;
                this.funcMeauseItemBlurSize = funcMeauseItemBlurSize;
            }

            public Component GetItemPrefab(object data)
            {
                return funcGetItemPrefab.Invoke(data);
            }

            public float MeauseItemBlurSize(object data)
            {
                if (funcMeauseItemBlurSize == null)
                    return -1f;

                return funcMeauseItemBlurSize.Invoke(data);
            }

            public float MeauseItemSize(object data)
            {
                return funcMeauseItemSize.Invoke(data);
            }

            public void SetItemData(Component c, object d)
            {
                funcSetItemData.Invoke(c, d);
            }
        }
        #endregion

        private IContentProvider provider;
        public void SetProvider(IContentProvider provider)
        {
            this.provider = provider;
        }

        public void SetProviderFunc(Func<object, Component> funcGetItemPrefab, Func<object, float> funcMeauseItemSize, Action<Component, object> funcSetItemData, Func<object, float> funcMeauseItemBlurSize = null)
        {
            this.provider = new ContentProviderWrapper(funcGetItemPrefab, funcMeauseItemSize, funcSetItemData, funcMeauseItemBlurSize);
        }

        //---现有的项数
        private List<FlexibleItem> itemsList = new List<FlexibleItem>();
        private Dictionary<object, FlexibleItem> itemsDict = new Dictionary<object, FlexibleItem>();

        //---信息
        public float scrollPosition
        {
            // Maps normalized 1 (top) to scrollSize and 0 (bottom) to 0, e.g. content 1500 and
            // viewport 500 give scrollSize 1000, and normalized 0.5 gives 500.
            get { return scrollRect.verticalNormalizedPosition * scrollSize; }
            set { scrollRect.verticalNormalizedPosition = value / scrollSize; }
        }

        public float scrollSize
        {
            get
            {
                //计算滚动范围的大小
                float contentSize = scrollRect.content.rect.height;
                float viewSize = scrollRect.viewport.rect.height;
                // Clamped to 0 when the content is shorter than the viewport.
                return Mathf.Max(0f, contentSize - viewSize);
            }
        }

        //---添加删除
        public void AddItem(object data)
        {
            addItemImpl(data);
            contentDirty = true;
        }

        private void addItemImpl(object data)
        {
            // A positive estimate is stored with blur set and measured exactly only once the item
            // becomes visible; e.g. an estimate of 80 is kept, while -1 falls through to
            // MeauseItemSize. Duplicate or null data makes itemsDict.Add throw after the item is
            // already in itemsList.
            FlexibleItem new_item = new FlexibleItem
            {
                data = data,
                size = provider.MeauseItemBlurSize(data),
            };

            if (new_item.size > 0f)
            {
                new_item.blur = true;
            }
            else
            {
                new_item.size = provider.MeauseItemSize(data);
            }

            contentDirty = true;
            itemsList.Add(new_item);
            itemsDict.Add(data, new_item);
        }

        /// <summary>
        /// 在当前列表查找数据，找到本地对象的时候移除，并返回移除成功
        /// </summary>
        public bool RemoveItem(object target)
        {
            // IndexOf makes removal linear in the list length; the hide callback gets the index
            // the item had before RemoveAt.
            if (itemsDict.TryGetValue(target, out FlexibleItem val))
            {
                int index = itemsList.IndexOf(val);
                HideItem(index, val);
                itemsList.RemoveAt(index);
                itemsDict.Remove(target);
                contentDirty = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 排列
        /// </summary>
        public void SortItems(Func<object, object, int> order)
        {
            // Reorders only the list; offsets and component positions catch up at the next layout
            // through contentDirty.
            itemsList.Sort((FlexibleItem x, FlexibleItem y) => order(x.data, y.data));
            contentDirty = true;
        }

        public void ClearAll()
        {
            // Every shown item is released and reported through onItemHide with its index before
            // both collections are emptied.
            for (int index = 0, count = itemsList.Count; index < count; ++index)
            {
                FlexibleItem item = itemsList[index];
                HideItem(index, item);
            }

            itemsList.Clear();
            itemsDict.Clear();
            contentDirty = true;
        }

        public void ScrollTo(object data)
        {
            if (data != null && itemsDict.TryGetValue(data, out FlexibleItem item))
            {
                float scrollRange = scrollSize;
                // Offsets are 0 or negative, so offset/range + 1 maps the top item to 1. For
                // example, range 1000 and offset -250 give 0.75. The result relies on offsets from
                // the last layout; an item not yet laid out still has offset 0 and scrolls to the
                // top.
                float rate = scrollRange > 0f ? Mathf.Clamp01(item.offset / scrollRange + 1) : 1f;
                scrollRect.verticalNormalizedPosition = rate;
            }
        }

        /// <summary>
        /// get ViewportWidth
        /// </summary>
        public float GetListWidth()
        {
            return scrollRect.viewport.rect.width;
        }

        //---内部函数
        //处理显示
        private void ShowItem(int index, FlexibleItem item)
        {
            // Only the first show allocates, binds data with SetItemData, parents under the
            // content and fires onItemShow. A component kept from a margin deactivation is just
            // repositioned and reactivated, without rebinding or a callback.
            item.state = ItemState.Show;
            if(item.component == null)
            {
                //Instantiate
                item.component = allocItem(item);
                //设置数据
                provider.SetItemData(item.component, item.data);
                // The cast throws InvalidCastException if the prefab's root is not a
                // RectTransform.
                RectTransform rect = (RectTransform)item.component.transform;
                rect.SetParent(scrollRect.content, false);
                rect.localPosition = new Vector3(0f, item.offset, 0f);
                //添加回调
                if (onItemShow != null)
                    onItemShow(index, item.data);
            }
            else
            {
                //直接调整显示
                item.component.transform.localPosition = new Vector3(0f, item.offset, 0f);
                item.component.gameObject.SetActive(true);
            }
        }

        //处理隐藏
        private void HideItem(int index, FlexibleItem item)
        {
            // Items deactivated in the margin still have state Show, so they are released here
            // too; items never shown are skipped without a callback.
            if (item.state == ItemState.Show)
            {
                item.state = ItemState.Hide;
                releaseItem(item, item.component);
                item.component = null;

                if (onItemHide != null)
                    onItemHide(index, item.data);
            }
        }

        public void Update()
        {
            UpdateVisiableItems();
            CheckOverDrag();
        }

         /// <summary>
         /// With scrollSize 0 the position is always 0, so the event cannot fire for content that
         /// fits the viewport.
         /// </summary>
         void CheckOverDrag() {
            if (onOverDrag != null) {
                var pos = scrollPosition;
                if (pos < -1f || pos > scrollSize + 1f) {
                    onOverDrag(pos);
                }
            }
        }

        public void ScrollToBottom()
        {
            // Sizes the content first, so normalized 0 refers to the full height, estimates
            // included, before any layout has run.
            UpdateContentSize();
            scrollRect.verticalNormalizedPosition = 0;
        }

        protected void UpdateContentSize()
        {
            // Sums current sizes, using estimates for items not yet measured, plus the suffix
            // height.
            float value = 0f;
            int num = itemsList.Count;
            for (int i = 0; i < num; i++)
            {
                FlexibleItem item = itemsList[i];
                value += item.size;
            }
            if (_suffix)
            {
                value += _suffix.sizeDelta.y;
            }
            scrollRect.content.sizeDelta = new Vector2(0f, value);
        }

        /// <summary>
        /// Walks items from content top (0) downward, assigning each offset and deciding show,
        /// deactivate or release against the window [view_pos2, view_pos1] widened by extents.
        /// Returns true when any estimated size was replaced by a measured one.
        /// </summary>
        protected bool DoLayout(float view_pos1, float view_pos2)
        {
            float content_pos = 0f;
            float item_range_up = view_pos1 + extents;
            float item_range_down = view_pos2 - extents;
            bool blurLayout = false;

            int num = itemsList.Count;
            for (int i = 0; i < num; i++)
            {
                FlexibleItem item = itemsList[i];
                float item_top = content_pos;
                float item_bottom = content_pos - item.size;
                item.offset = content_pos;

                // An item is out of range when it lies wholly below or above the widened window.
                // For example, with view -300..-800 and extents 100, an item spanning -200..-280
                // is in range but not visible, because -300 > -280 fails the visibility test.
                bool notInRange = item_top < item_range_down || item_bottom > item_range_up;
                if (notInRange)
                {
                    if (item.state == ItemState.Show)
                        HideItem(i, item);
                }
                else if (view_pos2 < item_top && view_pos1 > item_bottom)
                { // 模糊布局的项如果可见，重新布局一次
                    if (item.blur)
                    {
                        item.size = provider.MeauseItemSize(item.data);
                        item.blur = false;
                        blurLayout = true;
                    }
                    ShowItem(i, item);
                    // Recomputed after exact measuring so every following item starts at the
                    // corrected position.
                    item_bottom = content_pos - item.size;
                }
                else if (item.component != null)
                {
                    // Component is hidden but kept, and state stays Show, so scrolling back only
                    // reactivates it.
                    item.component.gameObject.SetActive(false);
                }

                content_pos = item_bottom;
            }

            // content_pos ends at minus the sum of all sizes, so its negation is the items' total
            // height.
            float contentHeight = -content_pos;
            if (_suffix)
            {
                _suffix.SetParent(scrollRect.content, false); // move to tail
                _suffix.localPosition = new Vector3(0f, content_pos, 0f);
                contentHeight += _suffix.sizeDelta.y;
            }
            scrollRect.content.sizeDelta = new Vector2(0f, contentHeight);
            return blurLayout;
        }

        public void UpdateVisiableItems()
        {
            float content_height = scrollRect.content.rect.height;
            float view_height = scrollRect.viewport.rect.height;
            // The content height terms cancel, leaving view_top = -content.localPosition.y. For
            // example, content moved up by 300 gives a window from -300 down to -300 minus the
            // viewport height, in the same coordinates as item offsets.
            float view_top = content_height - scrollRect.content.localPosition.y - content_height;
            float view_bottom = view_top - view_height;
            if (contentDirty || updatedPos1 != view_top || updatedPos2 != view_bottom)
            {
                // When the first pass replaced estimates, the layout runs once more with the same
                // window.
                if (DoLayout(view_top, view_bottom))
                    DoLayout(view_top, view_bottom);
                contentDirty = false;
                updatedPos1 = view_top;
                updatedPos2 = view_bottom;
            }
        }

        #endregion

        #region 销毁

        void OnDestroy()
        {
            provider = null;
            onItemShow = null;
            onItemHide = null;
            onOverDrag = null;
            _onEndDrag = null;
            releaseFunc = null;
            allocFunc = null;
        }

        #endregion

        /// <summary>
        /// Picks the source in the order allocFunc, then pool, then Instantiate. Each instance is
        /// stretched to the viewport width, keeps its own height, and is activated before being
        /// returned.
        /// </summary>
        protected Component allocItem(FlexibleItem item)
        {
            Component prefab = provider.GetItemPrefab(item.data);
            Component instance = null;
            if (allocFunc != null)
            {
                instance = allocFunc(item.data, prefab);
            }
            else if (pool != null)
            {
                instance = pool.GetObject(prefab, null);
            }
            else
            {
                instance = Instantiate(prefab);
            }

            RectTransform rect_transform = (instance.transform as RectTransform);
            rect_transform.sizeDelta = new Vector2(GetListWidth(), rect_transform.sizeDelta.y); // 恢复默认的移动宽度
            instance.gameObject.SetActive(true);
            return instance;
        }

        /// <summary>
        /// Uses the same precedence as allocItem. The two must match, since pool.ReleaseObject
        /// throws for a component that carries no PooledObject owned by that pool manager.
        /// </summary>
        private void releaseItem(FlexibleItem item, Component instance)
        {
            if (releaseFunc != null)
            {
                releaseFunc(item.data, instance);
            }
            else if (pool != null)
            {
                pool.ReleaseObject(instance);
            }
            else
            {
                Destroy(instance.gameObject);
            }
        }

        public int GetItemsCount()
        {
            return itemsList.Count;
        }

        /// <summary>
        /// Lays out immediately. With no suffix, a list pulled past its bottom (normalized below 0)
        /// is snapped to 0 and its velocity stopped.
        /// </summary>
        public void SetSuffix(RectTransform item)
        {
            _suffix = item;
            contentDirty = true;
            UpdateVisiableItems();
            // 列表内容物已经显示完成，且不需要回弹时，那么停止滚动
            if (_suffix == null && scrollRect.verticalNormalizedPosition < 0)
            {
                scrollRect.verticalNormalizedPosition = 0;
                scrollRect.velocity = Vector2.zero;
            }
        }

        public void SetOnEndDrag(Action callback)
        {
            _onEndDrag = callback;
        }
        
        /// <summary>
        /// Called by the EventSystem when a drag on this object ends; forwards to the callback from
        /// SetOnEndDrag.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData){
            if (_onEndDrag != null) _onEndDrag();
        }

        /// <summary>
        /// Init is the default for new items; the layout code only distinguishes Show from the
        /// other states.
        /// </summary>
        public enum ItemState
        {
            Init,
            Show,
            Hide
        }
    }
}
