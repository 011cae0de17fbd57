/*
 * Lays out a carousel of items along animation curves: each item has a fixed offset, and one
 * shared value (curHorizontalValue) plus that offset is sampled on the position, scale and depth
 * curves, so changing the shared value slides every item at once. InstiateItem clones items from
 * the collector data, then Init assigns offsets and centres the item picked from the collected
 * points. Clicks and arrow buttons choose a target item and start a timed tween that Update
 * drives. Drags reported by UDragEnhanceView move the value directly and, on release, snap it to
 * the nearest item, while canChangeItem blocks new targets during a tween.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class EnhanceScrollView : MonoBehaviour
{
    public enum InputSystemType
    {
        NGUIAndWorldInput = 0,		//NGUI输入或者3D输入
        UGUIInput,					//UGUI输入
    }
    public InputSystemType inputType;
    //控制缩放的曲线
    public AnimationCurve scaleCurve;
    //控件位置的曲线
    public AnimationCurve positionCurve;
    //深度值那条曲线
    public AnimationCurve depthCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    //横屏情况下每个子项之间的间隔
    public float cellWidth = 10;

    //横屏情况下总宽度
    private float totalHorizontalWidth = 500;

    //位置固定时Y值那个固定的位置
    public float yFixedPositionValue = 46f;

    //The Start center index
    [Tooltip("The Start center index")]
    public int startCenterIndex = 0;

    //点击后的动画时间
    public float lerpDuration = 0.2f;

    //是否较差缓动处理点击区域与目标区域的插值
    public bool enableLerpTween = true;

    //当处于缓动状态时是否允许换其他子项
    private bool canChangeItem = true;

    //该曲线百分比对应的值
    private float dFactor = 0.01f;

    //从哪个值开始对应的百分比值缓动
    private float originHorizontalValue = 0.1f;

    /// <summary>
    /// Seconds elapsed in the current tween; LerpTweenToTarget resets it and TweenViewToTarget
    /// clamps it to lerpDuration.
    /// </summary>
    private float mCurrentDuration = 0;
    //当前的值对应的百分比曲线
    public float curHorizontalValue = 0.5f;

    //子项深度值乘以的系数
    private int depthFactor = 5;

    //当前位于中间的是第几个位置（从0开始）
    private int mCenterIndex;

    //当前点中的子项
    private EnhanceItem curCenterItem;

    //上一个点中的子项
    private EnhanceItem preCenterItem;

    //Camera for drag ray cast
    [Tooltip("Camera for drag ray cast")]
    public Camera sourceCamera;

    //所有的子项
    private List<GameObject> mAllItem = new List<GameObject>();

    //从下往上排序的所有子项
    private List<EnhanceItem> listSortedItems = new List<EnhanceItem>();

    //所有的子项
    public List<EnhanceItem> listEnhanceItems;

    /// <summary>
    /// Template cloned by InstiateItem for each missing entry and destroyed once cloning ends, so
    /// it is gone after the first InstiateItem call.
    /// </summary>
    public GameObject item;

    //子母收集的所有名称
    private string mCollectorNames;

    //子母收集的所有点数
    private string mCollectorPoints;

    public string mCollectorTipText;

    //收集物已经领取的点数奖励
    private List<int> collectorAwardPoints = new List<int>();

    //是否禁止拖动
    private bool mIsDontMove = false;

    /// <summary>
    /// Set in Awake, so it holds whichever instance woke last and is null before any Awake.
    /// </summary>
    private static EnhanceScrollView instance;

    /// <summary>
    /// Scale from drag pixels (delta.y) to curve value in OnDragEnhanceViewMove: 20 pixels at 0.001
    /// add 0.02.
    /// </summary>
    public float factor = 0.001f;

    /// <summary>
    /// Set by InstiateItem to the number of '-' separated names.
    /// </summary>
    public static int ItemCount { get; set; }

    /// <summary>
    /// Collected total compared against the thresholds in GetCurrentDesignationIndex and passed to
    /// each new item, so it needs setting before InstiateItem.
    /// </summary>
    public static int mCurrentCollectorPoint { get; set; }

    public static EnhanceScrollView GetInstance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 初始化布局
    /// </summary>
    void Init()
    {
        canChangeItem = true;
        int cellCount = listEnhanceItems.Count;
        // dFactor is one over the item count rounded to four decimals and spaces the item offsets;
        // with 5 items it is 0.2 and the centre slot is 2, while an even count takes the left
        // middle slot, so 4 items give 0.25 and slot 1.
        dFactor = Mathf.RoundToInt((1f / cellCount) * 10000) * 0.0001f;
        mCenterIndex = cellCount / 2;
        if (cellCount % 2 == 0)
        {
            mCenterIndex = cellCount / 2 - 1;
        }

        int index = 0;

        // Walking backwards makes the offset grow with i: with 5 items, items 0 to 4 get -0.4,
        // -0.2, 0, 0.2, 0.4. CurveOffSetIndex keeps the list index for the arrow buttons.
        for (int i = cellCount - 1; i >= 0; i--)
        {
            listEnhanceItems[i].CurveOffSetIndex = i;
            listEnhanceItems[i].CenterOffSet = dFactor * (mCenterIndex - index);
            listEnhanceItems[i].SetSelectState(false);
            // Items carrying a UDragEnhanceView are hooked up here, so their drags reach this view
            // only after Init has run.
            UDragEnhanceView dragSc = listEnhanceItems[i].gameObject.GetComponent<UDragEnhanceView>();

            if (dragSc != null)
                dragSc.SetScrollView(this);

            index++;
        }

        // The Inspector value is overridden by the index picked from the collected points; an
        // out-of-range result falls back to the centre slot.
        startCenterIndex = GetCurrentDesignationIndex();

        if (startCenterIndex < 0 || startCenterIndex >= cellCount)
        {
            Debug.LogError("## startCenterIndex < 0 || startCenterIndex >= listEnhanceItems.Count  out of index ##");
            startCenterIndex = mCenterIndex;
        }

        // A separate copy, so sorting by x for RealIndex leaves listEnhanceItems and its
        // CurveOffSetIndex order unchanged.
        listSortedItems = new List<EnhanceItem>(listEnhanceItems.ToArray());

        totalHorizontalWidth = cellWidth * cellCount;

        curCenterItem = listEnhanceItems[startCenterIndex];
        // Puts the start item at curve value 0.5: with offset 0.4 the shared value becomes 0.1,
        // and 0.1 + 0.4 samples the curves at 0.5; applied at once without a tween.
        curHorizontalValue = 0.5f - curCenterItem.CenterOffSet;
        LerpTweenToTarget(0, curHorizontalValue);
    }

    public void SetCollectorItemsData(string names, string collectorPoints)
    {
        mCollectorNames = names;
        mCollectorPoints = collectorPoints;
    }

    public void SetCollectorTipText(string tip)
    {
        mCollectorTipText = tip;
    }

    public void SetCollectorPoints(int point)
    {
        // Repeated points are stored once; items created later by InstiateItem receive this list.
        if (!collectorAwardPoints.Contains(point))
        {
            collectorAwardPoints.Add(point);
        }
    }

    public void InstiateItem()
    {
        // Needs SetCollectorItemsData first; names and points are '-' separated lists read by the
        // same index, so points needs at least as many entries as names. Only indices past the
        // existing items are cloned, each named by its index, which the drag limits in
        // OnDragEnhanceViewMove compare against.
        string[] names = mCollectorNames.Split('-');
        string[] collectorPoints = mCollectorPoints.Split('-');
        ItemCount = names.Length;
        for (int i = 0; i < ItemCount; i++)
        {
            if (i >= listEnhanceItems.Count)
            {
                GameObject g = Instantiate(item);
                g.name = i.ToString();
                g.gameObject.SetActive(true);
                g.transform.SetParent(transform);
                g.transform.localPosition = Vector3.zero;
                g.transform.localScale = Vector3.one;
                g.transform.localRotation = Quaternion.Euler(0, 0, -90);
                EnhanceItem enhanceItem = g.AddComponent<MyUGUIEnhanceItem>();

                g.GetComponent<MyUGUIEnhanceItem>().InitItem(names[i], collectorPoints[i], mCurrentCollectorPoint, collectorAwardPoints);
                listEnhanceItems.Add(enhanceItem);
            }
        }
        //动态创建item后把自己(子预设物)销毁
        Destroy(item);

        // Init is skipped with no items, as it divides by the count and indexes the list.
        if (listEnhanceItems.Count == 0) return;

        Init();
    }

    /// <summary>
    /// 获取离当前已经收集的孩子收集物之间数值最近的孩子大的那个位置索引
    /// </summary>
    /// <returns></returns>
    private int GetCurrentDesignationIndex()
    {
        // Returns the index of the last threshold not above the collected total, but at least 0.
        // With "10-20-30": 25 gives 1, 5 gives 0, 40 gives 2, and 20 gives 1 because only a
        // strictly greater threshold stops the scan. int.Parse throws on a non-numeric part.
        string[] axisValues = mCollectorPoints.Split('-');

        for (int i = 0; i < axisValues.Length; i++)
        {
            if (int.Parse(axisValues[i]) > mCurrentCollectorPoint)
            {
                if (i == 0) return i;
                else
                    return i - 1;
            }
        }
        return axisValues.Length - 1;
    }

    /// <summary>
    /// 从初始值到目标值插值
    /// </summary>
    /// <param name="originValue">初始值</param>
    /// <param name="targetValue">目标值</param>
    /// <param name="needTween">是否需要插值动画</param>
    private void LerpTweenToTarget(float originValue, float targetValue, bool needTween = false)
    {
        // Without a tween the view jumps: RealIndex is refreshed, the value applied and the
        // selection marks updated, and curHorizontalValue is left to the caller, which Init and
        // the drag handler set first. With a tween only the endpoints and timer are stored and
        // Update drives TweenViewToTarget until lerpDuration passes.
        if (!needTween)
        {
            SortEnhanceItem();
            originHorizontalValue = targetValue;
            UpdateEnhanceScrollView(targetValue);

            OnTweenOver();

        }
        else
        {
            originHorizontalValue = originValue;
            curHorizontalValue = targetValue;
            mCurrentDuration = 0;
        }
        enableLerpTween = needTween;
    }

    public void DisableLerpTween()
    {
        enableLerpTween = false;
    }

    /// <summary>
    /// 更新当前的值对应的缩放曲线与位置曲线与自动变换层级的间距
    /// </summary>
    /// <param name="fValue"></param>
    public void UpdateEnhanceScrollView(float fValue)
    {
        // Each item samples all three curves at the shared value plus its own offset; x is scaled
        // by totalHorizontalWidth, and depth goes out raw with depthFactor and the item count.
        for (int i = 0; i < listEnhanceItems.Count; i++)
        {
            EnhanceItem item = listEnhanceItems[i];
            float xPosValue = GetXPosValue(fValue, item.CenterOffSet);
            float scaleValue = GetScaleValue(fValue, item.CenterOffSet);
            float depthValue = depthCurve.Evaluate(fValue + item.CenterOffSet);

            item.UpdateScrollViewItems(xPosValue, depthValue, depthFactor, listEnhanceItems.Count, yFixedPositionValue, scaleValue);
        }
    }

    void Update()
    {
        if (enableLerpTween)
        {
            TweenViewToTarget();
        }
    }

    /// <summary>
    /// 外部获得当前的Item
    /// </summary>
    /// <returns></returns>
    public EnhanceItem GetCurrentCenterItem()
    {
        return curCenterItem;
    }

    /// <summary>
    /// 让当前的滑动插值动画到目标子项
    /// </summary>
    private void TweenViewToTarget()
    {
        // Clamping makes the last frame land exactly on the target: with lerpDuration 0.2, after
        // 0.1 s the ratio is 0.5 and the value is the midpoint.
        mCurrentDuration += Time.deltaTime;
        if (mCurrentDuration > lerpDuration)
            mCurrentDuration = lerpDuration;
        float ratio = mCurrentDuration / lerpDuration;
        float sv = Mathf.Lerp(originHorizontalValue, curHorizontalValue, ratio);
        UpdateEnhanceScrollView(sv);
        if (mCurrentDuration >= lerpDuration)
        {
            canChangeItem = true;
            enableLerpTween = false;
            OnTweenOver();
        }
    }

    private void OnTweenOver()
    {
        // preCenterItem is null until the first change, so the first call only marks the current
        // item.
        if (preCenterItem != null)
            preCenterItem.SetSelectState(false);
        if (curCenterItem != null)
            curCenterItem.SetSelectState(true);
    }

    private float GetScaleValue(float sliderValue, float added)
    {
        return scaleCurve.Evaluate(sliderValue + added);
    }

    private float GetXPosValue(float sliderValue, float added)
    {
        return positionCurve.Evaluate(sliderValue + added) * totalHorizontalWidth;
    }

    /// <summary>
    /// 获取要移动的倍数
    /// </summary>
    /// <param name="preCenterItem"></param>
    /// <param name="newCenterItem"></param>
    /// <returns></returns>
    private int GetMoveCurveFactorCount(EnhanceItem preCenterItem, EnhanceItem newCenterItem)
    {
        // Sorting first makes RealIndex follow the current x order; moving from rank 1 to rank 3
        // gives 2.
        SortEnhanceItem();
        return Mathf.Abs(Mathf.Abs(newCenterItem.RealIndex) - Mathf.Abs(preCenterItem.RealIndex));
    }

    public static int SortPosition(EnhanceItem a, EnhanceItem b)
    {
        return a.transform.localPosition.x.CompareTo(b.transform.localPosition.x);
    }

    /// <summary>
    /// 递增排序
    /// </summary>
    private void SortEnhanceItem()
    {
        listSortedItems.Sort(SortPosition);
        // RealIndex becomes the rank by x, 0 for the smallest x.
        for (int i = listSortedItems.Count - 1; i >= 0; i--)
        {
            listSortedItems[i].RealIndex = i;
        }
    }



    /// <summary>
    /// 设置当前的点中子项
    /// </summary>
    /// <param name="selectItem"></param>
    public void SetHorizontalTargetItemIndex(EnhanceItem selectItem)
    {
        // canChangeItem is false while a tween runs, so clicks are dropped until TweenViewToTarget
        // finishes.
        if (!canChangeItem)
        {
            return;
        }

        if (curCenterItem == selectItem)
        {
            return;
        }

        canChangeItem = false;

        preCenterItem = curCenterItem;
        curCenterItem = selectItem;

        // The x of a sample at 0.5 serves as the centre: an item right of it moves the value down,
        // any other item moves it up, by dFactor per rank of distance. With 5 items, an item two
        // ranks to the right tweens 0.5 to 0.1.
        float maxValue = positionCurve.Evaluate(0.5f) * totalHorizontalWidth;
        bool isAddOne = false;
        //是否大于目标值，大于的话应该是递减移动
        if (selectItem.transform.localPosition.x > maxValue)
        {
            isAddOne = true;
        }

        int factor = GetMoveCurveFactorCount(preCenterItem, selectItem);
        float targetValue = 0;
        if (isAddOne)
        {
            targetValue = -dFactor * factor;
        }
        else
        {
            targetValue = dFactor * factor;
        }
        float cur = curHorizontalValue;
        LerpTweenToTarget(cur, curHorizontalValue + targetValue, true);
    }

    public void OnBtnRightClick()
    {
        if (!canChangeItem)
            return;

        // Steps to the next list index and wraps from the last item to the first.
        int index = curCenterItem.CurveOffSetIndex + 1;
        if (index > listEnhanceItems.Count - 1)
        {
            index = 0;
        }
        SetHorizontalTargetItemIndex(listEnhanceItems[index]);
    }

    public void OnBtnLeftClick()
    {
        if (!canChangeItem)
            return;

        // Steps to the previous list index and wraps from the first item to the last.
        int index = curCenterItem.CurveOffSetIndex - 1;
        if (index < 0)
        {
            index = listEnhanceItems.Count - 1;
        }
        SetHorizontalTargetItemIndex(listEnhanceItems[index]);
    }

    /// <summary>
    /// 拖动回调
    /// </summary>
    /// <param name="delta">改变坐标的值</param>
    public void OnDragEnhanceViewMove(Vector2 delta)
    {
        // mIsDontMove is reset on each call and stays true only when this step hit a limit, which
        // also makes OnDragEnhanceViewEnd skip its snap.
        mIsDontMove = false;
        //左滑
        if (delta.y < 0)
        {
            // The last child in sibling order is checked: if it carries the highest index name
            // from InstiateItem and its anchored x is 250 or less, negative drags stop.
            if (transform.GetChild(transform.childCount - 1).name == (transform.childCount - 1).ToString() && transform.GetChild(transform.childCount - 1).GetComponent<RectTransform>().anchoredPosition3D.x <= 250)
            {
                mIsDontMove = true;
                return;
            }
        }
        else if (delta.y > 0)//右滑
        {
            // The mirror check: with the child named 0 last and its x at 250 or more, positive
            // drags stop.
            if (transform.GetChild(transform.childCount - 1).name == "0" &&
                transform.GetChild(transform.childCount - 1).GetComponent<RectTransform>().anchoredPosition3D.x >= 250)
            {
                mIsDontMove = true;
                return;
            }
        }

        if (Mathf.Abs(delta.y) > 0 && !mIsDontMove)
        {
            // The drag applies at once with no tween, which also stops any running tween; delta.y
            // of 20 adds 0.02, and clicks are allowed again.
            curHorizontalValue += (delta.y) * factor;
            LerpTweenToTarget(0, curHorizontalValue);
            canChangeItem = true;
        }
    }

    /// <summary>
    /// 拖动结束
    /// </summary>
    public void OnDragEnhanceViewEnd()
    {
        if (mIsDontMove) return;

        int index = 0;    //最小值索引
        // Snaps to the item whose offset fits the fractional part best, comparing |fraction| with
        // |±0.5 - offset|. Example with 5 items: value 0.33 gives candidates 0.9, 0.7, 0.5, 0.3,
        // 0.1, so item 3 (offset 0.2) wins and the target is 0.3. Ties keep the lower index.
        float value = curHorizontalValue - (int)curHorizontalValue;
        float maxValue = float.MaxValue;
        float originalValue = 0.5f * (curHorizontalValue < 0 ? -1 : 1);
        for (int i = 0; i < listEnhanceItems.Count; i++)
        {
            float dis = Mathf.Abs(Mathf.Abs(value) - Mathf.Abs(originalValue - listEnhanceItems[i].CenterOffSet));
            if (dis < maxValue)
            {
                index = i;
                maxValue = dis;
            }
        }
        originHorizontalValue = curHorizontalValue;

        // The whole part is kept, so the chosen item samples the curves at that whole part plus
        // 0.5, or minus 0.5 for a negative value.
        float target = (int)curHorizontalValue + (originalValue - listEnhanceItems[index].CenterOffSet);

        preCenterItem = curCenterItem;
        curCenterItem = listEnhanceItems[index];

        LerpTweenToTarget(originHorizontalValue, target, true);
        // Set after LerpTweenToTarget, which leaves it alone, so clicks wait until the snap tween
        // ends.
        canChangeItem = false;

        mIsDontMove = false;
    }

}

public class MyNGUIEnhanceItem : EnhanceItem
{
    protected override void OnClickEnhanceItem()
    {
        base.OnClickEnhanceItem();
    }
}

public class UDragEnhanceView : EventTrigger
{
    /// <summary>
    /// Null until Init calls SetScrollView; drag events are dropped until then.
    /// </summary>
    private EnhanceScrollView enhanceScrollView;

    public void SetScrollView(EnhanceScrollView view)
    {
        enhanceScrollView = view;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        Mathf.Abs(eventData.delta.y);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);

        // A frame moving more than 100 pixels vertically is ignored instead of passed on.
        if (Mathf.Abs(eventData.delta.y) > 100) return;

        if (enhanceScrollView != null)
        {
            enhanceScrollView.OnDragEnhanceViewMove(eventData.delta);
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        if (enhanceScrollView != null)
        {
            enhanceScrollView.OnDragEnhanceViewEnd();
        }
    }
}
