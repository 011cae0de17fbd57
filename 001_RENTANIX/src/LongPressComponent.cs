/*
 * Turns pointer events into a click or a long press. A press records its deadline, and Update
 * fires onLongPress once Time.time reaches it, then every repeatTime when isRepeatLongPress is
 * set. Releasing fires onClick only if no long press fired. Leaving the object or disabling it
 * cancels the press without a click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RENTANIX
{
	/// <summary>
	/// 长按组件：按住超过longPressTime触发onLongPress（isRepeatLongPress时按住期间每repeatTime再触发），
	/// 没有触发长按就抬起则触发onClick
	/// </summary>
	public class LongPressComponent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
	{
		public float longPressTime = 0.5f;
		public float repeatTime = 0.1f;
		public bool isRepeatLongPress = false;

		public UEvent onClick = new UEvent();
		public UEvent onLongPress = new UEvent();

		private bool _isPointerDown = false;
		private bool _isLongPressed = false;
		private float _nextTime;

		public void OnPointerDown(PointerEventData eventData)
		{
			_isPointerDown = true;
			_isLongPressed = false;
			// Example: with longPressTime 0.5 and a press at time 2.0, the first frame at time 2.5
			// or later fires onLongPress.
			_nextTime = Time.time + longPressTime;
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			// A press that already fired a long press gives no click.
			if (_isPointerDown && !_isLongPressed)
			{
				onClick.Invoke();
			}
			_isPointerDown = false;
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			_isPointerDown = false;
		}

		protected void OnDisable()
		{
			_isPointerDown = false;
		}

		protected void Update()
		{
			if (!_isPointerDown || Time.time < _nextTime)
			{
				return;
			}
			// Without repeat, the press stays down after the first long press, but Update does
			// nothing more until release.
			if (_isLongPressed && !isRepeatLongPress)
			{
				return;
			}
			_isLongPressed = true;
			// The next repeat is timed from this frame, so a late frame pushes every later repeat
			// back instead of catching up.
			_nextTime = Time.time + repeatTime;
			onLongPress.Invoke();
		}
	}
}
