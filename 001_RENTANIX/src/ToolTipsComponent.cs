/*
 * Shows the shared GUIManager tooltip for this object on pointer enter, pointer down or long
 * press, as chosen by _triggerType, and positions it at the mouse or at this RectTransform. The
 * tooltip records this object as its target. The title and text setters use that target to update
 * a visible tooltip at once, and exit, disable and destroy use it to hide only a tooltip this
 * object owns. Long-press mode relies on a LongPressComponent, whose onLongPress event the
 * component subscribes to.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace RENTANIX
{
    public class ToolTipsComponent : GBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler
    {
        /// <summary>
        /// Enter shows the tooltip on hover, Down on press, and LongPress when the
        /// LongPressComponent raises onLongPress.
        /// </summary>
        public enum TriggerType
        {
            Enter,
            Down,
            LongPress,
        }
        /// <summary>
        /// Mouse positions the tooltip through SetTipsPosByMouse. Target positions it through
        /// SetTipsPosByTarget with this object's RectTransform.
        /// </summary>
        public enum PosType
        {
            Mouse,
            Target,
        }
        [SerializeField]
        private GameObject _toolTipsPrefab;
        [SerializeField]
        private PosType _posType = PosType.Target;
        [SerializeField]
        private TriggerType _triggerType = TriggerType.LongPress;
        [SerializeField]
        private string _title;
        [SerializeField]
        private string _text;
        [SerializeField]
        private bool _isPosUpFirst = true;

        /// <summary>
        /// 设置预支
        /// </summary>
        public GameObject toolTipsPrefab
        {
            get { return _toolTipsPrefab; }
            set { _toolTipsPrefab = value; }
        }
        public string title
        {
            get { return _title; }
            // If this object's tooltip is showing, the new title is pushed to it at once.
            // Otherwise the value is used on the next ShowTips.
            set
            {
                _title = value;
                var uiTips = MonoSingleton<GUIManager>.Instance.curretnToolTips;
                if (uiTips != null)
                {
                    if (gameObject == uiTips.target)
                    {
                        uiTips.title = _title;
                    }
                }
            }
        }
        public string text
        {
            get { return _text; }
            // Same live update as title: the shown tooltip changes only when its target is this
            // object.
            set
            {
                _text = value;
                var uiTips = MonoSingleton<GUIManager>.Instance.curretnToolTips;
                if (uiTips != null)
                {
                    if (gameObject == uiTips.target)
                    {
                        uiTips.text = _text;
                    }
                }
            }
        }
        /// <summary>
        /// Reads and writes _isPosUpFirst, which ShowTips passes to whichever positioning call it
        /// makes.
        /// </summary>
        public bool _sPosUpFirst
        {
            get { return _isPosUpFirst; }
            set { _isPosUpFirst = value; }
        }
        public TriggerType triggerType
        {
            get { return _triggerType; }
            set
            {
                // The early return keeps a repeated LongPress assignment from adding OnLongPress
                // to onLongPress a second time.
                if (_triggerType == value)
                {
                    return;
                }
                _triggerType = value;
                UpdateTriggerType();
            }
        }
        protected override void Init()
        {
            base.Init();
            // Applies the serialized trigger type, so a LongPress default is subscribed without
            // the setter ever running.
            UpdateTriggerType();
        }
        private void UpdateTriggerType()
        {
            if (_triggerType == TriggerType.LongPress)
            {
                // In LongPress mode the handler is added to the LongPressComponent obtained
                // through RENTANIXTool.GetComponent. Other modes only unsubscribe from an existing
                // LongPressComponent and never add one.
                RENTANIXTool.GetComponent<LongPressComponent>(gameObject).onLongPress += OnLongPress;
            }
            else
            {
                var longPress = gameObject.GetComponent<LongPressComponent>();
                if (longPress != null)
                {
                    longPress.onLongPress -= OnLongPress;
                }
            }
        }
        #region 事件接口
        public void OnPointerDown(PointerEventData eventData)
        {
            if (_triggerType == TriggerType.Down)
            {
                ShowTips();
            }
        }
        public void OnPointerEnter(PointerEventData eventData)
        {
            if (_triggerType == TriggerType.Enter)
            {
                ShowTips();
            }
        }
        /// <summary>
        /// Only Enter mode hides on exit, and only when the current tooltip points at this object.
        /// This checks curretnToolTips for null first, like title, text and OnClose.
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            if (_triggerType == TriggerType.Enter)
            {
                if (MonoSingleton<GUIManager>.Instance.curretnToolTips != null && MonoSingleton<GUIManager>.Instance.curretnToolTips.target == gameObject)
                {
                    MonoSingleton<GUIManager>.Instance.HideToolTips();
                }
            }
        }
        protected virtual void OnLongPress()
        {
            if (_triggerType == TriggerType.LongPress)
            {
                ShowTips();
            }
        }
        #endregion
        protected override void OnDisable()
        {
            base.OnDisable();
            // Hiding on disable and on destroy keeps a tooltip from staying up after its target
            // goes away. Tooltips that belong to other targets are left alone.
            OnClose();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            OnClose();
        }
        private void OnClose()
        {
            var uiTips = MonoSingleton<GUIManager>.Instance.curretnToolTips;
            if (uiTips!= null)
            {
                if (gameObject == uiTips.target)
                {
                    MonoSingleton<GUIManager>.Instance.HideToolTips();
                }
            }
        }
        private void ShowTips()
        {
            // ShowToolTips receives null as its first argument, followed by _text and _title. The
            // returned tooltip is positioned before its target is set.
            var uiTips = MonoSingleton<GUIManager>.Instance.ShowToolTips(null, _text, _title);
            if (_posType == PosType.Mouse)
            {
                MonoSingleton<GUIManager>.Instance.SetTipsPosByMouse(_isPosUpFirst);
            }
            else
            {
                MonoSingleton<GUIManager>.Instance.SetTipsPosByTarget(transform as RectTransform, _isPosUpFirst);
            }
            // The target is set only when ShowToolTips returned a tooltip. It is the value that
            // title, text, OnPointerExit and OnClose compare against.
            if (uiTips != null)
            {
                uiTips.target = gameObject;
            }
        }
    }
}
