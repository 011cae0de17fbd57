/*
 * Snaps a ScrollRect's content to whole pages. At the end of a drag, the content's position is
 * rounded to the nearest page index on each axis and stored as a target. While no drag is active,
 * Update eases the content's x toward that target. The page size comes from the serialized value,
 * or, per zero axis, from the viewport or the ScrollRect's own rect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    /// <summary>
    /// 整页滚动
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollPage : MonoBehaviour,IBeginDragHandler,IEndDragHandler
    {
        [SerializeField]
        Vector2 _pageSize;

        ScrollRect _srcollView;
        int _horizontalIndex;
        public int horizontalIndex { get { return _horizontalIndex; } }
        int _verticalIndex;
        public int verticalIndex { get { return _verticalIndex; } }

        void Start()
        {
            _srcollView = transform.GetComponent<ScrollRect>();
        }

        bool isDrag;
        Vector2 toPos;
        void Update()
        {
            if (!isDrag)
            {
                // Only x moves toward the target and y is kept. Each frame closes about
                // deltaTime*4 of the remaining gap, roughly 6.7% at 60 frames per second. The
                // target starts at zero, so before any drag the content eases toward x = 0.
                _srcollView.content.transform.localPosition = new Vector3(
                    Mathf.Lerp(_srcollView.content.transform.localPosition.x, toPos.x, Time.deltaTime * 4),
                    _srcollView.content.transform.localPosition.y, 0);
            }
        }

        #region 拖动事件
        //开始拖动
        public void OnBeginDrag(PointerEventData eventData)
        {
            isDrag = true;
            // Stops any DOTween tweens on the content so they do not fight the drag.
            _srcollView.content.transform.DOKill();
        }

        //结束拖动
        public void OnEndDrag(PointerEventData eventData)
        {
            isDrag = false;

            Vector2 pageSize = _pageSize;
            // Each zero axis falls back on its own, to the viewport's size if there is one,
            // otherwise to the ScrollRect's rect.
            if (pageSize.x == 0)
            {
                if(_srcollView.viewport != null)
                {
                    pageSize.x = _srcollView.viewport.rect.width;
                }
                else
                {
                    pageSize.x = (_srcollView.transform as RectTransform).rect.width;
                }
            }
            if (pageSize.y == 0)
            {
                if (_srcollView.viewport != null)
                {
                    pageSize.y = _srcollView.viewport.rect.height;
                }
                else
                {
                    pageSize.y = (_srcollView.transform as RectTransform).rect.height;
                }
            }

            // Example: with a page width of 800 and content x at -1250, 1250/800 = 1.5625 rounds
            // to 2, and the target x becomes -1600. Mathf.RoundToInt sends exact halves to the
            // even integer. Neither index is clamped to the content's range.
            _horizontalIndex = Mathf.RoundToInt((-_srcollView.content.transform.localPosition.x + 0) / pageSize.x);
            _verticalIndex = Mathf.RoundToInt((_srcollView.content.transform.localPosition.y) / pageSize.y);

            toPos = new Vector2(-_horizontalIndex * pageSize.x, _verticalIndex * pageSize.y);
        }
        #endregion
    }
}
