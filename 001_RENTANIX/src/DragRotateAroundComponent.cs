/*
 * Rotates a target Transform in world space while the pointer drags over this object. Horizontal
 * drag turns it about the world Y axis and vertical drag about the world X axis, and each axis can
 * be switched off. The angle is the pointer delta times _speed times Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    /// <summary>
    /// 建议使用透明图片，否则使用Image。
    /// </summary>
    public class DragRotateAroundComponent : MonoBehaviour, IDragHandler
    {
        [Tooltip("旋转目标")]
        [SerializeField] private Transform _rotateTarget;
        [Tooltip("水平旋转")]
        [SerializeField] private bool _horizontal = true;
        [Tooltip("垂直旋转")]
        [SerializeField] private bool _vertical;
        [Tooltip("旋转速度")]
        [SerializeField] public int _speed = 30;

        private Transform rotateTarget
        {
            set
            {
                _rotateTarget = value;
            }

            get
            {
                return _rotateTarget;
            }
        }

        private bool horizontal
        {
            set
            {
                _horizontal = value;
            }

            get
            {
                return _horizontal;
            }
        }

        private bool vertical
        {
            set
            {
                _vertical = value;
            }

            get
            {
                return _vertical;
            }
        }

        private int speed
        {
            set
            {
                _speed = value;
            }

            get
            {
                return _speed;
            }
        }

        /// <summary>
        /// 需要实现IDragHandler接口方法OnDrag（拖拽处理）
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            // With both axes off, the drag is ignored.
            if (!vertical && !horizontal)
            {
                return;
            }

            if (_rotateTarget != null)
            {
                float getDeltaX = eventData.delta.x;
                float getDeltaY = eventData.delta.y;
                float rotationX = 0;

                if (horizontal)
                {
                    // Negated, so dragging right (positive x delta) gives a negative angle about
                    // world Y.
                    rotationX = -1 * getDeltaX * _speed * Time.deltaTime;
                }

                float rotationY = 0;

                if (vertical)
                {
                    rotationY = getDeltaY * _speed * Time.deltaTime;
                }

                // Pitch goes in x and yaw in y. Example: delta (10, 5), _speed 30 and deltaTime
                // 0.02 give (3, -6, 0) degrees.
                Vector3 toar = new Vector3(rotationY, rotationX, 0);
                // Space.World keeps the axes fixed to the world, so the turn direction does not
                // depend on the target's current orientation.
                _rotateTarget.Rotate(toar, Space.World);
            }
        }
    }
}
