/*
 * Makes this object draggable through a separate area object. The area's DragAreaComponent,
 * obtained through RENTANIXTool.GetComponent, receives this object's RectTransform as its target
 * along with the same clamp flag. Awake wires up the area, using this object itself when none is
 * set. The drapArea and isClamp setters keep the area component in step when either changes at
 * runtime.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 使用UGUI进行拖拽组件，目标必须带有DragAreaComponent，否则为默认拖拽不限制范围
    /// </summary>
    public class DragComponent : MonoBehaviour
    {
        [Tooltip("是否限制在父级尺寸内"), SerializeField]
        private bool _isClamp = true;
        /// <summary>
        /// 拖拽区域，若为空则默认拖拽自已，并添加DragAreComponent组件
        /// </summary>
        [SerializeField]
        private RectTransform _drapArea;

        /// <summary>
        /// 拖拽区域，若为空则默认拖拽自已，并添加DragAreComponent组件
        /// </summary>
        public RectTransform drapArea
        {
            set
            {
                if (_drapArea == value)
                {
                    return;
                }

                // The old area's component is destroyed so it no longer moves this object after
                // the switch.
                if (_drapArea != null)
                {
                    Destroy(_drapArea.GetComponent<DragAreaComponent>());
                }

                _drapArea = value;

                if (_drapArea != null)
                {
                    RENTANIXTool.GetComponent<DragAreaComponent>(_drapArea.gameObject).drapTarget = GetComponent<RectTransform>();
                    RENTANIXTool.GetComponent<DragAreaComponent>(_drapArea.gameObject).isClamp = _isClamp;
                }
            }

            get
            {
                return _drapArea;
            }
        }

        /// <summary>
        /// 是否限制在父级尺寸内
        /// </summary>
        public bool isClamp
        {
            set
            {
                if (_isClamp == value)
                {
                    return;
                }

                _isClamp = value;

                // Forwarded only when an area exists; otherwise the value is applied when an area
                // is assigned.
                if (_drapArea != null)
                {
                    RENTANIXTool.GetComponent<DragAreaComponent>(_drapArea.gameObject).isClamp = _isClamp;
                }
            }

            get
            {
                return _isClamp;
            }
        }

        private void Awake()
        {
            // Defaulting to this object means dragging anywhere on it moves it.
            if (_drapArea == null)
            {
                _drapArea = GetComponent<RectTransform>();
            }

            RENTANIXTool.GetComponent<DragAreaComponent>(_drapArea.gameObject).drapTarget = GetComponent<RectTransform>();
            RENTANIXTool.GetComponent<DragAreaComponent>(_drapArea.gameObject).isClamp = _isClamp;
        }
    }
}
