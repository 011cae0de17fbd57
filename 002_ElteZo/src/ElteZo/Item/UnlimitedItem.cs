using UnityEngine;

namespace ElteZo.Item
{
    /// <summary>
    /// One row of an UnlimitedList: the list hands it an index and its data, and places it along the
    /// list's direction through Position.
    /// </summary>
    public class UnlimitedItem : MonoBehaviour
    {
        public int Index { get; private set; }
        public object _baseItemData;
        protected UnlimitedList _list;

        /// <summary>
        /// The offset of the row inside the content along the list's direction.
        /// </summary>
        public float Position
        {
            get
            {
                var rectTransform = transform as RectTransform;
                return _list != null && _list._direction == UnlimitedList.Direction.Horizontal ? rectTransform.anchoredPosition.x : rectTransform.anchoredPosition.y;
            }
            set
            {
                var rectTransform = transform as RectTransform;
                if (_list != null && _list._direction == UnlimitedList.Direction.Horizontal)
                {
                    rectTransform.anchoredPosition = new Vector2(value, rectTransform.anchoredPosition.y);
                }
                else
                {
                    rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, value);
                }
            }
        }

        public virtual void Init(int index, object data, UnlimitedList list)
        {
            Index = index;
            _baseItemData = data;
            _list = list;
            UpdateUI();
        }

        /// <summary>
        /// Shows _baseItemData; rows of a concrete list override it.
        /// </summary>
        public virtual void UpdateUI()
        {
        }

        /// <summary>
        /// Called when the row scrolls out of view, before it goes back to the pool.
        /// </summary>
        public virtual void Clear()
        {
            _baseItemData = null;
        }
    }
}
