/*
 * Turns EventSystem pointer callbacks into UEvent fields that code can subscribe to one event at a
 * time. Each of the seven overridden handlers only invokes its matching UEvent and does not call
 * the base EventTrigger method, so entries in the inherited triggers list do not run for these
 * events. The other EventTrigger handlers keep their base behaviour.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace RENTANIX
{
    public class UEventTrigger : UnityEngine.EventSystems.EventTrigger
    {
        /// <summary>
        /// Gets the component through RENTANIXTool.GetComponent; what happens when none is attached
        /// is decided there.
        /// </summary>
        public static UEventTrigger Get(GameObject go)
        {
            return RENTANIXTool.GetComponent<UEventTrigger>(go);
        }

        public UEvent<PointerEventData> onClick = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onDown = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onEnter = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onExit = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onUp = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onDrag = new UEvent<PointerEventData>();
        public UEvent<PointerEventData> onDrop = new UEvent<PointerEventData>();

        /// <summary>
        /// Empty but virtual, so subclasses can add setup by overriding it.
        /// </summary>
        protected virtual void Awake()
        {

        }


        public override void OnPointerClick(PointerEventData eventData)
        {
            onClick.Invoke(eventData);
        }


        public override void OnPointerDown(PointerEventData eventData)
        {
            onDown.Invoke(eventData);
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            onEnter.Invoke(eventData);
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            onExit.Invoke(eventData);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            onUp.Invoke(eventData);
        }

        public override void OnDrag(PointerEventData eventData)
        {
            onDrag.Invoke(eventData);
        }
        public override void OnDrop(PointerEventData eventData)
        {
            onDrop.Invoke(eventData);
        }
    }
}
