using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 滑动效果
    /// </summary>
    public class BaseMoveEffect : MonoBehaviour
    {
        [SerializeField] public float speed = 0.2f;
        private Vector3 _pos;
        private Vector3 _toPos;

        protected virtual void Awake()
        {
            _pos = transform.position;
            _toPos = _pos;
        }

        /// <summary>
        /// Any outside change to the position is taken as the new target, and the object is put
        /// back where it was so it eases toward that target instead of jumping.
        /// </summary>
        protected virtual void Update()
        {
            if (_pos == transform.position)
            {
                if (transform.position != _toPos)
                {
                    // Each frame covers the fraction speed of the remaining distance; at 0.2 about
                    // 89 percent of the gap is closed after 10 frames. Lerp through Vector3 keeps
                    // z.
                    _pos = Vector3.Lerp(_pos, _toPos, speed);
                    transform.position = _pos;
                }
            }
            else
            {
                _toPos = transform.position;
                transform.position = _pos;
            }
        }
    }
}
