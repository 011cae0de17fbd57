/*
 * A page indicator for a ScrollRect: content size divided by page size gives a page count, with
 * one Toggle per page cloned from the hidden _pagePoint template. OnScroll derives the current
 * page from the content position and turns its toggle on. Clicking a dot or setting selectIndex
 * calls SetSelectIndex, which tweens the content to that page with DOTween. Update calls
 * InvalidView when the content size on the active axis changes, and UpdateView then adds or
 * destroys toggles and keeps the selection in range. isCanClick switches raycast targets so the
 * dots can be made non-interactive.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using System.Collections.Generic;

namespace RENTANIX
{
    public class PageNumPoint : GBehaviour
    {
        //必须scroll matric view,横向滚动列表，和纵向滚动列表
        //Scroll View 适合按照滚动策略

        //Toggle点击事件,触发Scroll滚动到某页码
        //Scroll View 改变->同步计算出 翻页状态[使用可排序容器，动态计算可以显示组件数，根据滚动实际位置计算当前分页状态]

        [SerializeField]
        private Toggle _pagePoint;          //页码点控件
        [SerializeField]
        private ScrollRect _scrollRect;     //滚动条控件
        /// <summary>
        /// Zero or less is replaced in Init by the viewport width.
        /// </summary>
        [SerializeField]
        private float _pageWidth;           //页面宽度
        /// <summary>
        /// Zero or less is replaced in Init by the viewport height.
        /// </summary>
        [SerializeField]
        private float _pageHeight;          //页面高度
        /// <summary>
        /// When false, a single page shows no dots at all.
        /// </summary>
        [SerializeField]
        private bool _isShowOne = false;      //是否显示仅有的一页
        [SerializeField]
        private bool _isCanClick =true;

        //toggle状态只显示和最大页数相关
        private ToggleGroup _toggleGroup;

        //ContentSizeFilter会改变原来的值
        private float _contentWidth;
        /// <summary>
        /// Cached content sizes that Update compares against to detect a resize.
        /// </summary>
        private float _contentHeight;
        //页面个数
        private List<Toggle> _toggleList = new List<Toggle>();
        /// <summary>
        /// -1 means nothing is chosen yet; the first UpdateView then selects page 0.
        /// </summary>
        private int _selectIndex = -1;

        public float pageWidth
        {
            get { return _pageWidth; }
            set {
                if (_pageWidth == value) {
                    return;
                }
                _pageWidth = value;
                InvalidView();
            }
        }
        public float pageHeight {
            get { return _pageHeight; }
            set
            {
                if (_pageHeight == value) {
                    return;
                }
                _pageHeight = value;
                InvalidView();
            }
        }

        public bool isShowOne {
            get { return _isShowOne; }
            set
            {
                if (_isShowOne == value) {
                    return;
                }
                _isShowOne = value;
                InvalidView();
            }
        }

        public bool isCanClick {
            get { return _isCanClick; }
            set
            {
                if (_isCanClick == value) {
                    return;
                }
                _isCanClick = value;
                // Applies at once to the existing toggles; UpdateView reapplies it to newly
                // created ones.
                SetCanPageNnumClick(_isCanClick);
            }
        }

        public int selectIndex {
            get { return _selectIndex; }
            set
            {
                if (_selectIndex == value)
                {
                    return;
                }
                _selectIndex = value;
                // A public assignment animates the scroll to the new page.
                SetSelectIndex(_selectIndex,true);
            }
        }

        protected override void Init()
        {
            base.Init();
            _toggleGroup = RENTANIXTool.GetComponent<ToggleGroup>(gameObject);
            if (_pagePoint != null)
                _pagePoint.gameObject.SetActive(false);


            // Page sizes default to the viewport, so one page equals one visible screen.
            _scrollRect.onValueChanged.AddListener(OnScroll);
            //获取控件宽高
            if (_pageWidth <= 0)
            {
                _pageWidth = _scrollRect.viewport.rect.width;
            }
            if (_pageHeight <= 0)
            {
                _pageHeight = _scrollRect.viewport.rect.height;
            }
            // Sizes are cached so Update can detect a later change, for example one made by a
            // layout fitter.
            _contentWidth = _scrollRect.content.rect.width;
            _contentHeight = _scrollRect.content.rect.height;

        }
        protected void OnScroll(Vector2 pos)
        {
            //页面状态指标(绝对值)
            int index = 0;
            float aIndex = 0;
            // Content moves to negative x when scrolling forward, hence the Abs below. Example:
            // pageWidth 400 and x -620 give 1.55, which rounds to page 2.
            if (isHorizontal())
            {
                aIndex = _scrollRect.content.localPosition.x / _pageWidth;
            }
            else {
                aIndex = _scrollRect.content.localPosition.y / _pageHeight;
            }
            //四舍五入
            index = Mathf.RoundToInt(Mathf.Abs(aIndex));
            if (index != _selectIndex)
            {
                // Stored directly rather than through SetSelectIndex, so manual scrolling is not
                // fought by a tween. An index past the last toggle is stored but has no dot to
                // light.
                _selectIndex = index;
                if (_toggleList.Count > _selectIndex)
                {
                    Toggle tg = _toggleList[_selectIndex];
                    if (!tg.isOn)
                    {
                        tg.isOn = true;
                    }
                }
            }

        }

        protected void Update()
        {
            //页码状态应该在宽度或高度改变时候变更
            if (isHorizontal())
            {
                // Only the active axis is watched, so a height change on a horizontal list does
                // not rebuild the dots.
                if (_contentWidth != _scrollRect.content.rect.width)
                {
                    _contentWidth = _scrollRect.content.rect.width;
                    InvalidView();
                }

            }
            else
            {
                if (_contentHeight != _scrollRect.content.rect.height)
                {
                    _contentHeight = _scrollRect.content.rect.height;
                    InvalidView();
                }
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            //依据滚动区域大小
            int total = 0;
            float pageNum;
            float remainder;
            if (isHorizontal()){
                pageNum = _contentWidth / _pageWidth;
                remainder = _contentWidth % _pageWidth;
            }
            else{
                pageNum = _contentHeight / _pageHeight;
                remainder = _contentHeight % _pageHeight;
            }

            // A remainder under one unit is treated as float noise. Content 1200.5 with pages of
            // 400 gives 3 pages, while 1210 gives 3.025, rounded up to 4.
            if (remainder < 1)
            {
                total = Mathf.FloorToInt(pageNum);
            }
            else {
                total = Mathf.CeilToInt(pageNum);
            }

            int i = 0;
            Toggle tg = null;

            // When neither condition holds, the loop is skipped, i stays 0, and the cleanup below
            // removes every dot.
            if (total > 1 || isShowOne)
            {
                if (_pagePoint != null)
                {
                    //页码列表,根据数量得出
                    for (i = 0; i < total; i++)
                    {
                        // Existing toggles are reused untouched; only new ones are cloned,
                        // grouped, wired and labelled.
                        if (_toggleList.Count > i)
                        {
                            tg = _toggleList[i];
                        }
                        else {
                            GameObject go = RENTANIXTool.CreateChild(_pagePoint.gameObject, transform);
                            go.SetActive(true);
                            tg = go.GetComponent<Toggle>();
                            _toggleList.Add(tg);
                            // The click handler below is built by a separate method, so each
                            // lambda captures its own copy of the loop index rather than the
                            // shared variable i.
                            tg.group = _toggleGroup;

                            //直接点击可以， 但是过程不执行动画，现在直接点击不在过多考虑，过程平滑滚动已经ok了
                            ClickEventTrigger.Get(go).onClick.AddListener(OnValueChanged(i));

                            //绑定显示文本
                            Text text = tg.GetComponentInChildren<Text>();
                            if (text != null)
                            {
                                // Labels are one-based: the first page shows 1.
                                text.text = (i + 1).ToString();
                            }

                            if (_selectIndex == i)
                            {
                                tg.isOn = true;
                            }
                            else
                            {
                                tg.isOn = false;
                            }

                        }
                    }

                }
               
            }
            //多余的页码将会移除
            while (_toggleList.Count > i)
            {
                // Removes from the end so earlier indexes stay valid, and clears click listeners
                // before destroying the dot.
                tg = _toggleList[_toggleList.Count - 1];
                _toggleList.Remove(tg);
                var comp = tg.GetComponent<ClickEventTrigger>();
                if (comp != null) {

                    comp.onClick.RemoveAllListeners();
                }
                Destroy(tg.gameObject);
            }

            //多页面显示自动显示第一页
            if (_selectIndex < 0 || _selectIndex >= total)
            {
                // Covers the initial -1 and a page count that shrank below the selection,
                // including a count of 0. It scrolls back to page 0 with animation.
                SetSelectIndex(0, true);
            }

            // Reapplied on every rebuild so newly cloned dots follow isCanClick.
            SetCanPageNnumClick(_isCanClick);
        }
        private void SetCanPageNnumClick(bool value) {

            for (var i = 0; i < _toggleList.Count; i++)
            {
                //遍历所有 toggle.。。为了实现这样的需求很复杂，看起来要重写toggle
                var gs = _toggleList[i].GetComponentsInChildren<Graphic>(true);
                // Passing true includes graphics on inactive children as well. With raycastTarget
                // off, pointer events do not hit these graphics.
                if (gs != null) {

                    for (var j = 0; j < gs.Length; j++) {

                        gs[j].raycastTarget = value;
                    }

                }
            }

        }

        private UnityAction OnValueChanged(int i)
        {
            return new UnityAction(() =>
            {
                // Even with raycasts on, clicks are dropped while isCanClick is false.
                if (_isCanClick)
                {
                    SetSelectIndex(i, true);
                }
            });
        }

        private void SetSelectIndex(int index,bool isEffect) {

            // The stored index is not range-checked; a toggle is updated only when one exists at
            // that position.
            _selectIndex = index;
            if (_toggleList.Count > _selectIndex)
            {
                Toggle tg = _toggleList[_selectIndex];
                if (!tg.isOn)
                {
                    tg.isOn = true;
                }
            }


            if (isHorizontal())
            {
                // Horizontal content moves left for later pages, so page 2 with width 400 targets
                // x -800. Vertical content moves up, so page 2 with height 300 targets y 600.
                float posX = -_selectIndex * _pageWidth;
                if (_scrollRect.content.localPosition.x != posX)
                {
                    // DOKill(false) stops any running move without jumping to its end, so a second
                    // quick click retargets from the current position. The animated move lasts 0.3
                    // seconds.
                    _scrollRect.content.transform.DOKill(false);
                    if (isEffect)
                    {
                        _scrollRect.content.transform.DOLocalMoveX(posX, 0.3f);
                    }
                    else {
                        _scrollRect.content.localPosition = new Vector2(posX, _scrollRect.content.localPosition.y);
                    }
                }

            }
            else
            {
                float posY = _selectIndex * _pageHeight;
                if (_scrollRect.content.localPosition.y != posY)
                {
                    _scrollRect.content.transform.DOKill(false);
                    if (isEffect)
                    {
                        _scrollRect.content.transform.DOLocalMoveY(posY, 0.3f);
                    } else {
                        _scrollRect.content.localPosition = new Vector2(_scrollRect.content.localPosition.x, posY);
                    }
                }
            }
        }

        private bool isHorizontal() {

            // A ScrollRect with both axes enabled, or with neither, is treated as horizontal.
            return _scrollRect.horizontal || !_scrollRect.vertical  ;
        }
    }
}
