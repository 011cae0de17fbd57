/*
 * Makes a ScrollRect snap so that one child of its content sits in the center. The content moves
 * there with a 0.3 second TweenPosition, and children grow up to 1.3 times their size as they near
 * the center. Only children 1 to childCount - 2 can be centered. Init has to run after the content
 * is filled, because it caches the child size, spacing, start offset and child centers that
 * GetEndPos and SetChildScale use. A drag ends by centering the active child nearest the
 * centerPoint transform, and the left and right buttons step one index at a time.
 */
using NTween;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollMoveCenter : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    List<Transform> childItemList = new List<Transform>();
    List<float> childPosList = new List<float>();
    float space;
    ScrollRect sRect;
    Transform centerTra;
    bool isDrag;
    Vector2 startTouchPos;
    bool isready;
    float addMaxScale = 0.3f;

    public Button btn_left;
    public Button btn_right;
    public bool isShowLeftRightBtn = true;//显示左右切换按钮
    MoveDirection mMoveDire;

    void Awake()
    {
        // MoveToNearest measures distances from this child transform.
        centerTra = transform.Find("centerPoint");
        startTouchPos = Vector2.zero;
        isready = false;
        sRect = GetComponent<ScrollRect>();
        if (sRect != null && sRect.content != null)
        {
            isready = true;
        }
        tPos = sRect.content.gameObject.AddComponent<TweenPosition>();
        tPos.enabled = false;
        // The handler in MoveToCenterAction is read when the tween finishes, so a value assigned
        // later still reaches the tween.
        tPos.onFinishCallback = t => { if (MoveToCenterAction != null) MoveToCenterAction(t); };
    }

    ///<summary>
    ///设置物体向哪中心滚动
    ///</summary>
    public int SetCenterIndex
    {
        get
        {
            return curCenterIndex;
        }
        set
        {
            curCenterIndex = value;
            MoveToCenter();
        }
    }
    /// <summary>
    /// 设置显示上一个,下一个按纽
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowBtnLeftRightBtn(bool isShow)
    {
        isShowLeftRightBtn = isShow;
        btn_left.gameObject.SetActive(isShowLeftRightBtn);
        btn_right.gameObject.SetActive(isShowLeftRightBtn);
    }
    //移动到某位置
    public int curCenterIndex;
    private float childWidth;
    private float childCount;
    float startLeftPos;
    float curverPos;
 
    TweenPosition tPos;
    private bool isMove;//是否可移动当前

    public Action<UITweener> MoveToCenterAction;
    void MoveToCenter()
    {
        isMove = true;

        tPos.from = sRect.content.localPosition;
        tPos.to = GetEndPos();

        tPos.duration = 0.3f;
        tPos.ResetToBeginning();
        tPos.PlayForward();
        if (isShowLeftRightBtn)
        {
            btn_left.gameObject.SetActive(true);
            btn_right.gameObject.SetActive(true);
            if (curCenterIndex == 1)
            {
                btn_left.gameObject.SetActive(false);
            }
            if (curCenterIndex == sRect.content.transform.childCount - 2)
            {
                btn_right.gameObject.SetActive(false);
            }
        }
        else
        {
            btn_left.gameObject.SetActive(false);
            btn_right.gameObject.SetActive(false);
        }
    }

    Vector3 GetEndPos()
    {
        // Each index step moves the content by one child plus one spacing. Example: 7 children of
        // width 100 with spacing 10 give startLeftPos 220, so index 1 ends at 220 and index 3 at
        // 220 - 2 * 110 = 0.
        float leftPos = startLeftPos - (curCenterIndex - 1) * childWidth - (curCenterIndex - 1) * space;
        Vector3 endPos = sRect.content.localPosition;
        if (sRect.horizontal)
        {
            endPos.x = leftPos;
        }
        else
        {
            endPos.y = leftPos;
        }
        return endPos;
    }
    void TweenEndBC(UITweener obj)
    {
        isMove = false;
    }
    public void Init()
    {
        childItemList.Clear();
        childPosList.Clear();

        childCount = sRect.content.childCount;
        space = 0;
        if (sRect.horizontal)
        {
            // Size is read from child 0 only, so the layout math treats every child as that size
            // along the scroll axis.
            childWidth = sRect.content.GetChild(0).GetComponent<RectTransform>().sizeDelta.x;
            if (sRect.content.GetComponent<HorizontalLayoutGroup>() != null)
            {
                space = sRect.content.GetComponent<HorizontalLayoutGroup>().spacing;
            }
        }
        else
        {
            childWidth = sRect.content.GetChild(0).GetComponent<RectTransform>().sizeDelta.y;
            if (sRect.content.GetComponent<VerticalLayoutGroup>() != null)
            {
                space = sRect.content.GetComponent<VerticalLayoutGroup>().spacing;
            }
        }

        // childCount is a float, so the division is not truncated: 7 children give 7 / 2 - 1.5 =
        // 2, and startLeftPos becomes 2 child widths plus 2 spacings.
        float num = childCount / 2 - 1.5f;
        startLeftPos = childWidth * (num) + space * (num);
        for (int i = 1; i < childCount - 1; i++)
        {
            childItemList.Add(sRect.content.GetChild(i));
            // Stored center of child i along the content, without spacing; e.g. child 3 of width
            // 100 sits at 350. Indices line up with childItemList.
            childPosList.Add((i + 0.5f) * childWidth);
        }
    }


    #region IBeginDragHandler 实现

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Only a press that landed directly on a child of content starts tracking; otherwise
        // startTouchPos keeps its previous value.
        if (eventData.pointerEnter.transform.parent.Equals(sRect.content) && isready)
        {
            isMove = true;
            startTouchPos = eventData.position;
        }
        else
        {
            Debug.LogError("子物体有touch " + eventData.pointerEnter.transform.name);
        }
    }
    #endregion
    #region IDragHandler 实现

    /// <summary>
    /// Empty, but implementing IDragHandler is what makes Unity's event system choose this object
    /// as the drag target, so begin-drag and end-drag events reach it.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }
    #endregion

    #region IEndDragHandler 实现

    public void OnEndDrag(PointerEventData eventData)
    {
        // A zero startTouchPos means no drag start was recorded, and the release is ignored.
        if (startTouchPos != Vector2.zero)
        {
            if (sRect.horizontal)
            {
                if (startTouchPos.x > eventData.position.x)
                {
                    mMoveDire = MoveDirection.left;
                }
                else
                {
                    mMoveDire = MoveDirection.right;
                }
            }
            else
            {
                if (startTouchPos.y > eventData.position.y)
                {
                    mMoveDire = MoveDirection.down;
                }
                else
                {
                    mMoveDire = MoveDirection.up;
                }
            }
            // MoveToNearest picks the target by distance to centerPoint, not by the direction
            // stored in mMoveDire.
            MoveToNearest();
        }
    }
    #endregion
    void MoveToNearest()
    {
        // f = -1 marks that no candidate has been found yet; if no child in the range is active,
        // index stays 0.
        float f = -1;
        int index = 0;
        for (int i = 1; i < sRect.content.transform.childCount - 1; i++)
        {
            Transform child = sRect.content.transform.GetChild(i);

            if (child.gameObject.activeSelf)
            {
                float temp = Vector3.Distance(centerTra.position, child.position);
                if (Mathf.Abs(temp) < f || f == -1)
                {
                    f = temp;
                    index = i;
                }
            }
        }
        curCenterIndex = index;
        MoveToCenter();
    }

    public void TweenLeftOnClick()
    {
        if (curCenterIndex > 1)
        {
            curCenterIndex--;
            MoveToCenter();
        }
    }
    public void TweenRightOnClick()
    {
        if (curCenterIndex < childCount - 2)
        {
            curCenterIndex++;
            MoveToCenter();
        }
    }
    void Update()
    {
        // isMove is set by MoveToCenter and by a tracked drag start, so the child scales keep
        // refreshing while the content moves.
        if (isMove)
        {
            SetChildScale();
        }
    }

    void SetChildScale()
    {
        ContentConToChildPos();

        for (int i = 0; i < childItemList.Count; i++)
        {
            Transform child = childItemList[i];

            float mOffsetValue = 0;
            // Distance in child widths between the child's stored center and the content position
            // under the view center, capped at 1. Example: width 100, 7 children and content at 0
            // give curverPos 350, so child 3 scales to 1.3 and child 2, one width away, scales to
            // 1.0.
            mOffsetValue = Mathf.Abs(childPosList[i] - curverPos) / childWidth;
            if (mOffsetValue > 1)
            {
                mOffsetValue = 1;
            }
            child.transform.localScale = Vector3.one * (1f + addMaxScale * (1 - mOffsetValue));
        }
    }
    void ContentConToChildPos()
    {
        if (sRect.horizontal)
        {
            curverPos = sRect.content.localPosition.x;
        }
        else
        {
            curverPos = sRect.content.localPosition.y;
        }
        curverPos = curverPos * -1 + childCount * childWidth / 2;
    }

}
