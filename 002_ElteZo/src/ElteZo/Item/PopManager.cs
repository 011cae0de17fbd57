/*
 * Keeps a stack of popup layouts ordered by ascending priority, with the last list entry treated
 * as the top popup. AddPopPanel finds the insertion point with PriorityToLayoutIndex and inserts
 * there. It then pushes layouts back along their forward axis with ResetLayoutDepth, builds a blur
 * or transparent mask, and raises the top and stage-hide callbacks. RemovePopPanel tears a layout
 * down, removes its blur mask, revives the new top layout, and shows the stage again once no
 * blurred popup with a prefab remains. Mask clicks reach TouchOutOfBounds, and Initialize should
 * run first so PopRoot and the blur prefab are set.
 */
using FramePlugins;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo.Item
{

    public class PopManager
    {
        /// <summary>
        /// Sorted by priority, lowest first; equal priorities keep insertion order, and the last
        /// entry is the top popup, the only one tested for outside touches.
        /// </summary>
        private List<PopLayout> popPanelList = new List<PopLayout>();
        /// <summary>
        /// Raised with the layout that has become the top entry, both when a newly added layout
        /// lands on top and when a removal exposes a new top.
        /// </summary>
        public Action<PopLayout> PopToTopCallBack;
        /// <summary>
        /// Raised when a removal leaves the list empty.
        /// </summary>
        public Action PopEmptyCallBack;
        /// <summary>
        /// The hide and show delegates are called only when _curStageShowState changes, so a run of
        /// blurred popups hides the stage once and shows it once.
        /// </summary>
        public Action HideCurStageDelegate;
        public Action ShowCurStageDelegate;

        /// <summary>
        /// True while the stage is shown; set false when a blurred popup is added and back to true
        /// once no remaining blurred popup has a prefab object.
        /// </summary>
        public bool _curStageShowState = true;

        /// <summary>
        /// Master switch for blur: when false, Initialize loads no blur prefab and layouts asking
        /// for blur fall through to the transparent-mask path.
        /// </summary>
        public bool isOpenBlur = true;
        /// <summary>
        /// 背景资源
        /// </summary>
        public BlurBackground blur=null; //由BlurUtility加载的资源，隐藏模糊背景时，可用该资源，减少性能开销。
        /// <summary>
        /// Shared blur mask object passed to BlurBackGroundUtil for every blurred popup; Initialize
        /// asks for it to be loaded only while it is still null.
        /// </summary>
        public GameObject _blurBG;

        /// <summary>
        ///  跑马灯总节点
        /// </summary>
        public GameObject _lampNotice { get; set; }
        /// <summary>
        /// The setter is private, so only Initialize changes it.
        /// </summary>
        public Transform PopRoot { get; private set; }

        /// <summary>
        /// 红点通知
        /// </summary>
        public GameObject redPoint { get; set; }


        /// <summary>
        /// Call before adding popups: stores the root transform and, with blur enabled, requests
        /// the blur prefab once.
        /// </summary>
        public void Initialize(Transform rootTransform)
        {
            PopRoot = rootTransform;
            if (isOpenBlur)
            {
                if (_blurBG == null)
                {
                    BlurBackGroundUtil.LoadBlurPrefab(this);
                }
            }
        }

        /// <summary>
        /// 根据优先级转换为顺序索引关系（使用前需对过小或过大的串优先级进行处理，防止出现代码bug）
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        public int PriorityToLayoutIndex(int priority)
        {
            // Scans from the top down and returns one past the first entry whose priority is not
            // greater, so an equal priority goes above existing ones. With priorities 1, 3, 3, 5
            // and a new priority 3, index 2 matches and 3 is returned; a priority below every
            // entry, or an empty list, gives 0.
            int layoutIndex = 0;
            if (this.popPanelList.Count() > 0)
            {
                for (int index = this.popPanelList.Count() - 1; index >= 0; --index)
                {
                    if (priority >= popPanelList[index].priority)
                    {
                        layoutIndex = index + 1;
                        break;
                    }
                }
            }
            return layoutIndex;
        }


        /// <summary>
        /// 创建弹窗
        /// </summary>
        /// <param name="popLayout"></param>
        /// <returns></returns>
        public PopLayout AddPopPanel(PopLayout popLayout)
        {
            // The index is also the list position the new layout takes, so list order and sibling
            // order stay aligned; an index equal to Count means the layout goes on top and is
            // appended.
            int SiblingIndex = PriorityToLayoutIndex(popLayout.priority);
            if (SiblingIndex < popPanelList.Count())
            {//如果是中间位置，则需要将其后面的前进一位
                popPanelList.Insert(SiblingIndex, popLayout);
            }
            else
            {
                popPanelList.Add(popLayout);
            }
            // The layout gets the same index it now has in the list, and the depth reset then
            // moves only it and the layouts above it; lower layouts keep their positions.
            popLayout.SetLayoutSiblingIndex(SiblingIndex);
            //reset depth by index
            ResetLayoutDepth(SiblingIndex);
            // Masks are built after the list insert, so the mask helpers and the top check see the
            // new layout in place.
            CreateMaskBG(popLayout);
            return popLayout;
        }

        /// <summary>
        /// 创建遮罩背景
        /// </summary>
        /// <param name="popLayout"></param>
        private void CreateMaskBG(PopLayout popLayout)
        {
            // The top check runs after the mask is built; a layout inserted below a
            // higher-priority popup gets its mask but raises no top callback.
            CreateMask(popLayout);
            PopLayout lastLayout = GetTopPopLayout();
            if (popLayout == lastLayout)
            {
                if (PopToTopCallBack != null)
                    PopToTopCallBack(popLayout);
            }

            // Only the first blurred popup added while the stage is shown hides it; later ones
            // find _curStageShowState already false and skip the delegate.
            if (isOpenBlur && _curStageShowState && popLayout.isBlurBackGround)
            {
                if (HideCurStageDelegate != null)
                {
                    HideCurStageDelegate();
                }
                _curStageShowState = false;
            }
        }

        /// <summary>
        /// IOS特别处理（强行使两个对话框同时存在时会出现模糊背景特效不显示，有必要让其等待帧结束创建遮罩时）
        /// </summary>
        /// <param name="popLayout"></param>
        /// <returns></returns>
        private IEnumerator IOSCreateMask(PopLayout popLayout)
        {
            // Only blurred system dialogs wait until the end of the frame; any other layout gets
            // its mask in the same frame the coroutine starts.
            if (popLayout.isBlurBackGround)
            {
                if (popLayout.IsSystemDialog)
                {
                    yield return new WaitForEndOfFrame();
                }
            }
            this.CreateMaskBG(popLayout);
        }

        public PopLayout GetTopPopLayout()
        {
            // Returns null when no popup is open.
            PopLayout lastLayout = null;
            if (popPanelList.Count > 0)
            {
                lastLayout = popPanelList[popPanelList.Count - 1];
            }
            return lastLayout;
        }

        private bool IsTopPopLayout(PopLayout popLayout)
        {
            PopLayout lastLayout = this.GetTopPopLayout();
            return popLayout == lastLayout;
        }

        public int GetPoplayoutCount()
        {
            return popPanelList.Count;
        }

        public PopLayout GetPopLayoutByType(Type popType)
        {
            // Matches the exact runtime type, so a subclass of popType is not found; with several
            // matches the lowest-priority one wins because the scan starts at index 0.
            PopLayout popLayout = null;
            for (int i = 0; i < popPanelList.Count; i++)
            {
                PopLayout pl = popPanelList[i];
                if (pl.GetType() == popType)
                {
                    popLayout = pl;
                    break;
                }
            }
            return popLayout;
        }

        public PopLayout FindFirstPopLayoutByID(string id)
        {
            // Returns the first match from the bottom of the stack, or null when no id is equal.
            PopLayout popLayout = null;
            for (int i = 0; i < popPanelList.Count; i++)
            {
                PopLayout pl = popPanelList[i];
                if (pl.id == id)
                {
                    popLayout = pl;
                    break;
                }
            }
            return popLayout;
        }

        /// <summary>
        /// The layout at layoutIndex is moved back along its forward axis by the summed Depth
        /// of every entry below it, and each layout above it moves back further by the Depth of
        /// the layout at layoutIndex only. With depths 10, 20 and 5, the third entry moves back 30.
        /// </summary>
        private void ResetLayoutDepth(int layoutIndex)
        {
            // With a single layout nothing is moved.
            if (popPanelList.Count() > 1)
            {
                for (int index = layoutIndex; index < popPanelList.Count(); index++)
                {
                    float curDepth = 0;
                    PopLayout layout = popPanelList[index];
                    // Null entries are skipped without moving anything.
                    if (layout != null)
                    {
                        if (index == layoutIndex)
                        {
                            for (int i = 0; i < index; i++)
                            {
                                curDepth = curDepth + popPanelList[i].Depth;
                            }
                        }
                        else
                        {
                            curDepth = popPanelList[layoutIndex].Depth;
                        }
                        // The offset is subtracted from the current position rather than set
                        // absolutely, so a layout above the insertion point is pushed back again
                        // on each later insertion below it.
                        if (layout.layout_GameObject != null)
                        {
                            //计算正方向距离
                            Vector3 forward = layout.layout_GameObject.transform.forward;
                            //设置x,y轴距窗口的距离，让其往后移一点
                            layout.layout_GameObject.transform.position = layout.layout_GameObject.transform.position - forward * curDepth;
                        }
                    }
                }
            }
        }

        public bool HasPopPanel(PopLayout panel)
        {
            // Compares with ==, looking for this exact instance rather than another popup of the
            // same type or id.
            for (int i = 0; i < this.popPanelList.Count; i++)
            {
                if (this.popPanelList[i] == panel)//遍历的弹窗中有要创建的弹窗的实例
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 移除弹窗
        /// </summary>
        /// <param name="popLayout"></param>
        public void RemovePopPanel(PopLayout popLayout)
        {
            // Null input and layouts not in the list are ignored, so a second removal of the same
            // layout does nothing.
            if (popLayout == null)
            {
                return;
            }
            if (popPanelList.Contains(popLayout))
            {
                // Read before teardown so RemoveMask can still tell whether a blur mask needs
                // removing.
                bool b_isBlur = popLayout.isBlurBackGround;
                if (popLayout.layout_GameObject != null)
                {
                    // Detaching first takes the object out of the UI hierarchy at once, while
                    // Object.Destroy below only takes effect at the end of the frame.
                    popLayout.layout_GameObject.transform.SetParent(null, false);
                }
                popPanelList.Remove(popLayout);
                // Hide hooks run after the list removal, so callbacks that query the manager no
                // longer see this layout.
                popLayout.OnFakeHide();
                if (popLayout.OnHideCB != null)
                {
                    popLayout.OnHideCB();
                }
                if (popLayout.layout_GameObject != null)
                    UnityEngine.Object.Destroy(popLayout.layout_GameObject);

                // Runs after the removal so the blur helper works with the remaining list.
                this.RemoveMask(b_isBlur);
                if (popPanelList.Count() > 0)
                {
                    // The new top is revived only if its GameObject still exists, but
                    // PopToTopCallBack fires for it either way.
                    PopLayout lastLayout = popPanelList[popPanelList.Count() - 1];
                    if (lastLayout.layout_GameObject != null)
                    {
                        if (lastLayout.isFakeHide)
                        {
                            lastLayout.OnFakeShow();
                        }
                        lastLayout.OnZOrderChanged(true);
                        if (lastLayout.OnShowCB != null)
                        {
                            lastLayout.OnShowCB();
                        }
                    }
                    if (PopToTopCallBack != null)
                        PopToTopCallBack(lastLayout);
                }
                else
                {
                    if (PopEmptyCallBack != null)
                        PopEmptyCallBack();
                }
                // A blurred entry whose prefab object is null does not keep the stage hidden.
                bool showStage = true;
                for (int i = 0; i < popPanelList.Count; i++)
                {
                    if (popPanelList[i].isBlurBackGround)
                    {
                        if (popPanelList[i].prefab_GameObject != null)
                        {
                            showStage = false;
                            break;
                        }
                    }
                }
                if (showStage && _curStageShowState == false)
                {
                    if (ShowCurStageDelegate != null)
                        ShowCurStageDelegate();
                    _curStageShowState = true;
                }
            }
        }

        public int getPopCount()
        {
            // Same value as GetPoplayoutCount, with 0 if the list is null.
            if (popPanelList != null)
                return popPanelList.Count;
            return 0;
        }

        public List<PopLayout> getPanelList()
        {
            // Returns the live list, not a copy; inserting or reordering through it bypasses the
            // priority order and depth handling of AddPopPanel.
            return this.popPanelList;
        }

        /// <summary>
        ///创建遮罩
        /// </summary>
        /// <param name="popLayout"></param>
        private void CreateMask(PopLayout popLayout)
        {
            // Blur takes precedence: while isOpenBlur is on, a layout with both flags set gets
            // only the blur mask.
            if (isOpenBlur && popLayout.isBlurBackGround)//是否模糊
            {
                BlurBackGroundUtil.CreateBlurMask(this._blurBG, popPanelList, popLayout, this);
                if (_blurBG != null)
                {
                    UIEventListenerMgr.RegisterEventListener<PointerClickListener>(_blurBG, OnMaskClick);
                }
            }
            else
            {
                if (popLayout.isAlphaMask)//是否透明
                {
                    // The count already includes the new layout, since AddPopPanel inserts it
                    // before masks are built; with two popups open it is 2.
                    int count = getPopCount();
                    AlphaBackGroundUtil.CreateAlphaMask(popLayout, count);
                    if (popLayout.layout_GameObject != null)
                    {
                        // The alpha path listens for pointer down on the layout object itself,
                        // while the blur path listens for a full click on the shared blur object.
                        UIEventListenerMgr.RegisterEventListener<PointerDownListener>(popLayout.layout_GameObject, OnMaskClick);
                    }
                }
            }
        }

        /// <summary>
        /// 遮罩点击事件
        /// </summary>
        /// <param name="go"></param>
        /// <param name="eventData"></param>
        private void OnMaskClick(GameObject go, BaseEventData eventData)
        {
            this.TouchOutOfBounds(eventData);
        }

        /// <summary>
        /// 移除背景遮罩
        /// </summary>
        /// <param name="isBlur">是否有模糊遮罩</param>
        private void RemoveMask(bool isBlur)
        {
            // Only blur masks are removed here; nothing extra is removed for an alpha-mask layout.
            if (isOpenBlur)
            {
                if (isBlur)
                {
                    BlurBackGroundUtil.RemoveBlurMask(_blurBG, popPanelList, this);
                }
            }
        }

        /// <summary>
        /// 框外点击
        /// </summary>
        /// <param name="eventData"></param>
        public void TouchOutOfBounds(BaseEventData eventData)
        {
            if (eventData == null)
            {
                return;
            }
            // Events that are not pointer events are ignored.
            PointerEventData ped = eventData as PointerEventData;
            if (ped != null && popPanelList.Count > 0)
            {
                // Only the top popup is tested, and only when its mode is false.
                PopLayout tryPopLayout = popPanelList.ElementAt(popPanelList.Count - 1);
                if (tryPopLayout != null && tryPopLayout.mode == false)//在弹窗面板关闭的设置下，执行框外关闭方法
                {
                    // The prefab object's rect is used as the popup bounds when it exists,
                    // otherwise the layout object's rect; the screen point is tested with
                    // pressEventCamera, the camera that handled the press.
                    if (tryPopLayout.prefab_GameObject != null)
                    {
                        if (!RectTransformUtility.RectangleContainsScreenPoint((RectTransform)tryPopLayout.prefab_GameObject.transform, ped.position, ped.pressEventCamera))//点击在弹窗框外的位置
                        {
                            tryPopLayout.disposeOutTouch();
                        }
                    }
                    else if (tryPopLayout.layout_GameObject != null)
                    {
                        if (!RectTransformUtility.RectangleContainsScreenPoint((RectTransform)tryPopLayout.layout_GameObject.transform, ped.position, ped.pressEventCamera))//点击在弹窗框外的位置
                        {
                            tryPopLayout.disposeOutTouch();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 兼容弹窗和新弹窗同时存在的情况
        /// </summary>
        public void HandPreDialogState()
        {
            if (popPanelList != null)
            {
                if (popPanelList.Count() > 1)
                {
                    // Visits every layout except the top one, from just below the top down to the
                    // bottom; with one popup or none nothing happens.
                    for (int index = popPanelList.Count() - 2; index >= 0; --index)
                    {
                        PopLayout layout = popPanelList[index];
                        if (layout != null)
                        {
                            // A layout not yet fake-hidden is fake-hidden; one already fake-hidden
                            // whose prefab object is still active is deactivated directly. Either
                            // way OnHideCB runs, while a layout already fully hidden gets no
                            // callback.
                            if (layout.HideWhenNewDialog)
                            {
                                if (layout.isFakeHide == false)
                                {
                                    layout.OnFakeHide();
                                    if (layout.OnHideCB != null)
                                    {
                                        layout.OnHideCB();
                                    }
                                }
                                else
                                {
                                    if (layout.prefab_GameObject != null && layout.prefab_GameObject.activeSelf)
                                    {
                                        layout.prefab_GameObject.SetActive(false);
                                        if (layout.OnHideCB != null)
                                        {
                                            layout.OnHideCB();
                                        }
                                    }
                                }
                            }
                            // Runs for every non-top layout, whether or not it hides.
                            layout.OnZOrderChanged(false);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 移除所有弹窗
        /// </summary>
        public void RemoveAllDialog()
        {
            if (popPanelList != null)
            {
                for (int i = popPanelList.Count - 1; i >= 0; i--)
                {
                    // Walks from the top down; if a dispose call shrinks the list by more than one
                    // entry, this check skips indices that are now past its end.
                    if (i < popPanelList.Count)
                    {
                        if (popPanelList[i] != null)
                            popPanelList[i].dispose();
                    }
                }
            }
        }
    }

}
