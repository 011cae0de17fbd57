/*
 * Scrolls queued text messages from right to left across the parent rect of a Text field, one
 * message at a time. AddMessage queues or replaces a message; when the component is not running or
 * the object is inactive, it places the text at the right edge, activates the object and shows the
 * first message through Next. Update moves the text left by _speed units per second and calls Next
 * once the text has fully left the parent. Next re-queues messages that have repeats left and
 * closes the object when the queue is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


namespace RENTANIX
{
	public class RollingMessageUI : MonoBehaviour
	{
		[SerializeField] private Text _textField;
		/// <summary>
		/// Optional hook that turns a message into the text actually displayed; when null the
		/// message is shown unchanged.
		/// </summary>
		public System.Func<string,string> onNextMsg;
		[SerializeField] public float _speed = 2;
		/// <summary>
		/// Pending messages, with index 0 shown next; a given string is held at most once because
		/// AddMessage overwrites an equal entry.
		/// </summary>
		private List<MsgData> _queue = new List<MsgData>();
		private struct MsgData
		{
			/// <summary>
			/// Extra showings left after the current one; Next decrements it on each re-queue, so
			/// repeat 2 gives three showings in total.
			/// </summary>
			public int repeat;
			public string msg;
			public MsgData(string msg , int repeat)
			{
				this.msg = msg;
				this.repeat = repeat;
			}
		}

		private RectTransform _textTf;
		private RectTransform _parent;
		protected void Awake()
		{
		}

		private RectTransform parent
		{
			get
			{
				if(_parent == null)
				{
					_parent = _textField.transform.parent as RectTransform;
				}
				return _parent;
			}
		}
		private RectTransform textTf
		{
			get
			{
				if(_textTf == null)
				{
					_textTf = _textField.transform as RectTransform;
				}
				return _textTf;
			}
		}
		/// <summary>
		/// Clearing the flag makes the next AddMessage reset the position and call Next again.
		/// </summary>
		protected void OnDisable()
		{
			_isInit = false;
		}

		private bool _isInit;
		/// <summary>
		/// 增加一行信息
		/// </summary>
		/// <param name="str">Str.</param>
		/// <param name="repeat">Repeat.</param>
		public void AddMessage(string str , int repeat = 0)
		{
			MsgData data = new MsgData(str , repeat);
			int index = -1;
			// An entry with the same text is overwritten in place, resetting its repeat count but
			// keeping its queue position.
			for(int i = 0 ; i < _queue.Count ; i ++)
			{
				if(_queue[i].msg == str)
				{
					_queue[i] = data;
					index = i;
					break;
				}
			}
			if(index == -1)
			{
				_queue.Add(data);
			}
			// While a run is active, a new message only waits in the queue.
			if(!_isInit || !gameObject.activeSelf)
			{
				_isInit = true;
				ResetVeiw();
				gameObject.SetActive(true);
				Next();
			}
		}
		public void Clear()
		{
			_queue.Clear();
		}
		public void Close()
		{
			Clear();
			ResetVeiw();
			gameObject.SetActive(false);
		}
		private void Next()
		{
			if(_queue.Count > 0)
			{
				MsgData data = _queue[0];
				// The shown message leaves the front; if repeats remain it goes to the back with
				// one fewer, so messages take turns.
				_queue.RemoveAt(0);
				if(data.repeat > 0)
				{
					data.repeat --;
					_queue.Add(data);
				}
				ResetVeiw();
				if(onNextMsg != null)
				{
					_textField.text = onNextMsg(data.msg);
				}
				else
				{
					_textField.text = data.msg;
				}
			}
			else
			{
				// An empty queue ends the run, and Close deactivates the object, which also stops
				// Update.
				Close();
			}
		}

		/// <summary>
		/// Puts the text's left edge on the parent's right edge: parent max.x 200 and text rect
		/// min.x -50 give x 250, and 250 + (-50) = 200.
		/// </summary>
		private void ResetVeiw()
		{
			var x = parent.rect.max.x;
			var pos = textTf.localPosition;
			textTf.localPosition = new Vector3(x - textTf.rect.min.x,pos.y,pos.z);
		}
		private void Update()
		{
			var x = parent.rect.min.x;
			var pos = textTf.localPosition;
			// Threshold x is where the text's right edge meets the parent's left edge, so the
			// message has fully scrolled out.
			x -= textTf.rect.max.x;
			if(pos.x <= x)
			{
				Next();
			}
            else
            {
				textTf.localPosition = new Vector3(pos.x - _speed * Time.deltaTime,pos.y,pos.z);
			}
		}
	}
}
