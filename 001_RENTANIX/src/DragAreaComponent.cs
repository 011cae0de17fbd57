/*
 * Moves a target RectTransform by pointer drags received on this object, optionally clamped inside
 * its parent. OnPointerDown records the target's parent, its local position and the pointer
 * position in parent space. Each OnDrag converts the current pointer into the same space and
 * offsets the target by the distance moved since the press. DragComponent sets this component's
 * target and clamp flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    /// <summary>
    /// 拖拽区域组件，结合DragComponet使用
    /// </summary>
    public class DragAreaComponent : MonoBehaviour, IPointerDownHandler, IDragHandler
    {
        [Tooltip("是否限制在父级尺寸内"), SerializeField] private bool _isClamp = true;
        [SerializeField] private RectTransform _drapTarget;
        private Vector2 _originalLocalPointerPosition;
        private Vector3 _originalPanelLocalPosition;
        private RectTransform _parentRectTransform;

        /// <summary>
        /// 拖拽的目标
        /// </summary>
        public RectTransform drapTarget
        {
            get
            {
                return _drapTarget;
            }

            set
            {
                if (_drapTarget == value)
                {
                    return;
                }

                _drapTarget = value;
            }
        }

        /// <summary>
        /// 是否限制在父级尺寸内
        /// </summary>
        public bool isClamp
        {
            set
            {
                _isClamp = value;
            }

            get
            {
                return _isClamp;
            }
        }

        void Awake()
        {
            // With no target assigned, the area drags its own RectTransform.
            if (_drapTarget == null)
            {
                _drapTarget = GetComponent<RectTransform>();
            }
        }

        /// <summary>
        /// 拖拽获取鼠标按下时的位置
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (_drapTarget == null)
            {
                return;
            }

            // Keeping the press point lets the target move by the pointer's displacement, so the
            // grab offset is preserved rather than the pivot snapping to the pointer.
            _parentRectTransform = _drapTarget.parent as RectTransform;
            _originalPanelLocalPosition = _drapTarget.localPosition;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(_parentRectTransform, eventData.position, eventData.pressEventCamera, out _originalLocalPointerPosition);
        }

        /// <summary>
        /// 处理拖拽逻辑
        /// </summary>
        /// <param name="eventData"></param>
        public void OnDrag(PointerEventData eventData)
        {
            // _parentRectTransform is only set on press, so nothing happens for a drag without a
            // prior press here or for a target whose parent is not a RectTransform.
            if (_drapTarget == null || _parentRectTransform == null)
            {
                return;
            }

            _parentRectTransform = _drapTarget.parent as RectTransform;
            Vector2 pointerPosition;

            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_parentRectTransform, eventData.position, eventData.pressEventCamera, out pointerPosition))
            {
                // Example: pressed at (100, 50) with the target at (0, 0), a pointer now at (130,
                // 20) puts the target at (30, -30).
                Vector3 offsetToOriginal = pointerPosition - _originalLocalPointerPosition;
                _drapTarget.localPosition = _originalPanelLocalPosition + offsetToOriginal;
            }

            // Clamping runs through RENTANIXTool.ClampInParent after every drag event, even when
            // the pointer conversion failed.
            if (_isClamp)
            {
                ClampToWindow();
            }
        }

        private void ClampToWindow()
        {
            if (_drapTarget == null)
            {
                return;
            }

            RENTANIXTool.ClampInParent(_drapTarget);
        }
    }
}
