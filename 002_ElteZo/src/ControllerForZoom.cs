/*
 * Extends ScrollRect with zooming of content. In the Windows editor the mouse wheel zooms; on
 * other platforms a two-finger pinch does. The zoom is kept between minShrinkFactor and
 * maxMagnifyFactor, both scaled by the screen aspect ratio at Start. Dragging is suppressed while
 * more than one finger touches and restarted when only one remains. After each pinch step the
 * content position is clamped so it stays within bounds derived from the scaled content and
 * viewport sizes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ControllerForZoom : ScrollRect
{
    [SerializeField]
    public float magnificationParam = 500.0f;
    [SerializeField]
    public float minShrinkFactor = 0.667f;
    [SerializeField]
    public float maxMagnifyFactor = 1;
    [SerializeField]
    public float touchDis_old = 0.1f;

    private float record_z;
    public Transform scaleTra;
    float _scale;

    public float ScaleFactor = 1;

    Vector3 recordPos;
    public ScrollRect objScrollRect;

    protected override void Start()
    {
        AdjustScale();

        record_z = content.position.z;
        // Zooming starts at the largest allowed scale.
        _scale = maxMagnifyFactor;
        content.localScale = Vector3.one * _scale;
        Input.multiTouchEnabled = true;
    }

    private void AdjustScale()
    {
        // Ratio is 1 on a 750×1334 portrait screen; on 1080×2340 it is 0.5622 × 2.1667 ≈ 1.218, so
        // both limits grow about 22%. The limits are multiplied in place, and Start calls this
        // once.
        ScaleFactor = (750f / 1334f) * Screen.height / Screen.width;

        minShrinkFactor *= ScaleFactor;
        maxMagnifyFactor *= ScaleFactor;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        // Ignoring the drag start with two or more fingers keeps a pinch from also scrolling the
        // content.
        if (Input.touchCount > 1)
        {
            return;
        }
        base.OnBeginDrag(eventData);
    }

    private int mTouchNum = 0;
    public override void OnDrag(PointerEventData eventData)
    {
        if (Input.touchCount > 1)
        {
            mTouchNum = Input.touchCount;
            return;
        }
        // Coming back from a pinch to one finger, base.OnBeginDrag re-anchors the drag at the
        // current pointer, so the content follows from here instead of from where the drag began.
        if (Input.touchCount == 1 && mTouchNum > 1)
        {
            mTouchNum = Input.touchCount;
            base.OnBeginDrag(eventData);
            return;
        }
        base.OnDrag(eventData);
    }

    private float mPreX = 0f;
    private float mPreY = 0f;

    void Update()
    {
        if (RuntimePlatform.WindowsEditor == Application.platform)
        {
            float scrollsignal = Input.GetAxis("Mouse ScrollWheel");//滚轮

            if (scrollsignal != 0)
            {
                // The raw wheel delta is added straight to the scale and then clamped to the
                // limits.
                _scale += Input.GetAxis("Mouse ScrollWheel");
                _scale = Mathf.Clamp(_scale, minShrinkFactor, maxMagnifyFactor);
                content.localScale = Vector3.one * _scale;
            }
        }
        else
        {
            if (Input.touchCount < 2) return;//至少要有两个手指在触碰


            Touch touch0 = Input.GetTouch(0);
            Touch touch1 = Input.GetTouch(1);

            Vector3 pos0 = touch0.position;
            Vector3 pos1 = touch1.position;

            float dx = Mathf.Abs(pos0.x - pos1.x);
            float dy = Mathf.Abs(pos0.y - pos1.y);

            //以下代码限制两手指必须同时操作才有缩放效果
            if (touch1.phase != TouchPhase.Moved || touch0.phase != TouchPhase.Moved)
            {
                // touchDis_old is refreshed here and after each zoom step, so while both fingers
                // move the change is measured from the previous frame.
                touchDis_old = (touch1.position - touch0.position).sqrMagnitude;
            }
            else
            {

                //当前两个点间的距离
                float touchDis_new = (touch0.position - touch1.position).sqrMagnitude;

                float _d22 = (touchDis_new - touchDis_old) / magnificationParam;
                                
                float _d2 = Mathf.Clamp(_d22, -.1f, .1f);//限制单次缩放量
                touchDis_old = touchDis_new;
                
                //计算受影响的_scale
                float yeyScale = _scale + _d2;
                //限制在最小与最大缩放倍数之间
                yeyScale = Mathf.Clamp(yeyScale, minShrinkFactor, maxMagnifyFactor);

                _scale = yeyScale;

                var recttran = content;

                // Here the z scale is set to 0, while Start and the wheel path scale all three
                // axes.
                recttran.localScale = new Vector3(_scale, _scale, 0);

                // Example: content 1000 wide at scale 1.2 in a 750-wide viewport gives 600 − 375 =
                // 225, so x is kept in [−225, 225].
                var max_x = recttran.rect.width * _scale / 2 - viewport.rect.width / 2;
                var min_x = -max_x;
                var max_y = recttran.rect.height * _scale / 2 - viewport.rect.height / 2;
                var min_y = -max_y;
                // Position is tested with the parent's offset added and converted back when
                // assigned below, so the bounds hold in the parent's parent space.
                var rawpos = recttran.localPosition + recttran.parent.localPosition;//兼容父节点的偏移距离
                if (rawpos.x > max_x)
                {
                    rawpos.x = max_x;
                }
                else if (rawpos.x < min_x)
                {
                    rawpos.x = min_x;
                }

                if (rawpos.y > max_y)
                {
                    rawpos.y = max_y;
                }
                else if (rawpos.y < min_y)
                {
                    rawpos.y = min_y;
                }

                recttran.localPosition = rawpos - recttran.parent.localPosition;

            }
            mPreX = dx;
            mPreY = dy;
        }
    }
}
