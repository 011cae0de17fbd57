/*
 * Keeps the ScrollList's isAutoScrollLast flag in step with the user. Dragging while below
 * maxScrollValue clears it, and being at or past the end sets it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    public class AutoScrollListComponent : MonoBehaviour, IDragHandler
    {
        ScrollList list;

        void Start() {
            this.list = GetComponent<ScrollList>();
            this.list.onScroll.AddListener(this.OnValueChanged);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (this.list.scrollValue < list.maxScrollValue)
            {
                this.list.isAutoScrollLast = false;
            }
            else
            {
                this.list.isAutoScrollLast = true;
            }
        }

        /// <summary>
        /// Only sets the flag; moving back from the end outside a drag leaves it unchanged.
        /// </summary>
        void OnValueChanged()
        {
            if (this.list.scrollValue >= this.list.maxScrollValue) {
                this.list.isAutoScrollLast = true;
            }
        }
    }
}
