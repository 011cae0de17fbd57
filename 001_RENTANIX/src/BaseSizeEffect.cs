/*
 * Sets a RectTransform's size, raising onSize before and onSizeCompleted after, with isEffecting
 * true in between.
 */
using UnityEngine;

namespace RENTANIX
{
    public class BaseSizeEffect : MonoBehaviour
    {
        [SerializeField] public UEvent onSize = new UEvent();
        [SerializeField] public UEvent onSizeCompleted = new UEvent();
        [SerializeField] public bool effectWhenSizeChange = false;
        protected RectTransform rectTransform;
        protected bool isEffecting;

        protected virtual void Awake()
        {
            rectTransform = transform as RectTransform;
        }

        public void SetSize(float x, float y)
        {
            SetSize(new Vector2(x, y));
        }

        public void SetSize(Vector2 pos)
        {
            onSize.Invoke();
            isEffecting = true;
            DoSetSize(pos);
        }

        /// <summary>
        /// The default applies sizeDelta at once and completes immediately. An override that
        /// animates must call DoSetSizeComplete itself, or isEffecting stays true and
        /// onSizeCompleted never fires. Without a RectTransform only the events run.
        /// </summary>
        protected virtual void DoSetSize(Vector2 pos)
        {
            if (rectTransform != null)
            {
                rectTransform.sizeDelta = pos;
            }

            DoSetSizeComplete();
        }

        protected void DoSetSizeComplete()
        {
            isEffecting = false;
            onSizeCompleted.Invoke();
        }
    }
}
