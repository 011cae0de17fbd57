/*
 * Moves a horizontal scroll bar by one item per swipe. When a drag starts, it reads the horizontal
 * mouse axis, picks a direction, and starts a coroutine that eases the scroll bar value toward the
 * item one width beside the object under the pointer. Start reads the item width from the prefab
 * and works out the factor that maps local x to the 0..1 scroll range, and the coroutine uses
 * both. At most one slide runs at a time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Client.ElteZo.YMComponents.UIExtension
{
    public class SimpleScrollRectSlide : MonoBehaviour, IBeginDragHandler, IEventSystemHandler, IDragHandler, IEndDragHandler
    {
        public enum SlideDir
        {
            none,
            left,
            right,
        }

        [Header("ScrollRect下的滑动条")]
        public Scrollbar scrollBar;

        [Header("实例化对象个数")]
        public int count = 3;
        [Header("实例化对象")]
        public GameObject _instance;

        float x_delta;
        SlideDir dir;
        public float param;//实现线性滑动的变换参数
        public float moveSpeed = 0.1f;//移动速度
        Coroutine coroutine;

        public float item_width;

        private void Start()
        {
            dir = SlideDir.none;
            item_width = _instance.GetComponent<RectTransform>().sizeDelta.x;
            // Maps a local x position to a scroll value: the content travels count-1 item widths,
            // so with a width of 200 and a count of 3, param is 1/400 and an item at x 200 gives
            // 0.5.
            param = 1f/(item_width * (count - 1));   
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.pointerEnter == null)
            {
                return;
            }

            // Only the sign of this frame's mouse axis matters; a value of zero starts nothing.
            x_delta = Input.GetAxis("Mouse X");
            if (x_delta < 0)
            {
                dir = SlideDir.left;
                // No slide starts when the bar is already at the end it would move toward. A
                // running slide is stopped first, so two coroutines never drive the bar together.
                if (scrollBar.value < 1)
                {
                    if(coroutine != null)
                    {
                        StopCoroutine(coroutine);
                    }
                    coroutine = StartCoroutine(OnScrollLerpRight(dir, eventData.pointerEnter.transform));
                }
            }
            else if(x_delta > 0)
            {
                dir = SlideDir.right;
                if (scrollBar.value > 0)
                {
                    if (coroutine != null)
                    {
                        StopCoroutine(coroutine);
                    }
                    coroutine = StartCoroutine(OnScrollLerpRight(dir, eventData.pointerEnter.transform));
                }
            }
        }

        System.Collections.IEnumerator OnScrollLerpRight(SlideDir dir,Transform trans)
        {
            while (true)
            {
                if (dir == SlideDir.right)//此时需求为向右边滑动
                {
                    // Each frame closes moveSpeed (0.1) of the remaining gap toward the item one
                    // width to the left. The loop ends, landing on the target, once the value is
                    // within 0.001 of it; the target is kept within 0..1.
                    float target = Mathf.Clamp01((trans.localPosition.x - item_width) * param);
                    scrollBar.value = Mathf.Lerp(scrollBar.value, target, moveSpeed);
                    if (Mathf.Abs(scrollBar.value - target) < 0.001f)
                    {
                        scrollBar.value = target;
                        break;
                    } 
                }
                else if(dir == SlideDir.left)
                {
                    // Mirror of the right case, aiming one width past the item instead of before
                    // it.
                    float target = Mathf.Clamp01((trans.localPosition.x + item_width) * param);
                    scrollBar.value = Mathf.Lerp(scrollBar.value, target, moveSpeed);
                    if (Mathf.Abs(scrollBar.value - target) < 0.001f)
                    {
                        scrollBar.value = target;
                        break;
                    }
                }
                // Waits one frame before the next easing step.
                yield return 1;
            }
        }

        /// <summary>
        /// Left empty; only the start of the drag acts.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
        }

        public void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
