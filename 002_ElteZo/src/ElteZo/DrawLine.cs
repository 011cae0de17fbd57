/*
 * Hooks pointer-down, pointer-up and drag callbacks onto this GameObject through an EventTrigger,
 * and exposes a line width setting.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace ElteZo
{
	public class DrawLine : MonoBehaviour
	{
		private UnityAction<BaseEventData> downEventAction = null  ;
		private UnityAction<BaseEventData> upEventAction = null;
		private UnityAction<BaseEventData> dragEventAction = null;

		/// <summary>
		/// Adds a new EventTrigger on every call, so calling it twice leaves two triggers that both
		/// fire. Each entry gets its own TriggerEvent holding a single listener.
		/// </summary>
		public void InitEvent(UnityAction<BaseEventData> down  , UnityAction<BaseEventData> up , UnityAction<BaseEventData> drag)
		{
			this.downEventAction = down;
			this.upEventAction = up;
			this.dragEventAction = drag;
			
			EventTrigger trigger = this.gameObject.AddComponent<EventTrigger>();
			trigger.triggers = new System.Collections.Generic.List<EventTrigger.Entry>();
			EventTrigger.Entry entry = new EventTrigger.Entry();
			EventTrigger.Entry backEntry = new EventTrigger.Entry();
			EventTrigger.Entry dragEntry = new EventTrigger.Entry();
			entry.eventID = EventTriggerType.PointerDown;
			backEntry.eventID = EventTriggerType.PointerUp;
			dragEntry.eventID = EventTriggerType.Drag;
			entry.callback = new EventTrigger.TriggerEvent();
			backEntry.callback = new EventTrigger.TriggerEvent();
			dragEntry.callback = new EventTrigger.TriggerEvent();
			
			entry.callback.AddListener(this.downEventAction);
			backEntry.callback.AddListener(this.upEventAction);
			dragEntry.callback.AddListener(this.dragEventAction);
			trigger.triggers.Add(entry);
			trigger.triggers.Add(backEntry);
			trigger.triggers.Add(dragEntry);
		}
		[Header("直线宽度")]
	    public float lineWidth = 3f;
	    

	}
}
