/*
 * Polls the mouse and the first touch each frame and raises onDown, onUp or onDrag with the UI
 * object under the pointer. CurrentTouchGameObject and IsUnderTouch share one cached
 * PointerEventData and one results list. They raycast through the current EventSystem only when it
 * reports the pointer over a UI object. Every non-null hit is remembered as
 * lastSelectedGameObject, which LastTouchGameObject returns when nothing is being touched.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.EventSystems;
namespace RENTANIX{
	/// <summary>
	/// 触碰管理器，可侦测鼠标和手指的按压状态.
	/// </summary>
	public class TouchEventManager : MonoSingleton<TouchEventManager> {
		/// <summary>
		/// 按压事件，参数为按下的对象.
		/// </summary>
		public UEvent<GameObject> onDown = new UEvent<GameObject>();
		/// <summary>
		/// 弹起事件，参数为弹起的对象.
		/// </summary>
		public UEvent<GameObject> onUp = new UEvent<GameObject>();
		/// <summary>
		/// 拖动事件，参数为正在拖动的对象.
		/// </summary>
		public UEvent<GameObject> onDrag = new UEvent<GameObject>();
		/// <summary>
		/// 长按的时间.
		/// </summary>
		public float longPressTime = 0.5f;

	
		/// <summary>
		/// Created on the first hit and reused afterwards; it is tied to the EventSystem that was
		/// current at that moment.
		/// </summary>
		private PointerEventData _pointData;
        /// <summary>
        /// Shared raycast buffer, cleared before each raycast so it never carries hits over from an
        /// earlier query.
        /// </summary>
        private List<RaycastResult> _raycastResults = new List<RaycastResult>();
		/// <summary>
		/// 最后一次接触的对象.
		/// </summary>
		public GameObject lastSelectedGameObject {private get; set; }

		void Start() {
		}
		
		protected void Update() {
			Check();
		}
		
		private void Check() {
            // The branch order matters. GetMouseButton is also true on the press frame, so testing
            // for a press first keeps that frame from raising onDrag; a held button then raises
            // onDrag on each later frame until release. Each event is raised only when it has
            // listeners, which also skips the raycast.
            if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) {
                if (onDown.HasListener()) onDown.Invoke(CurrentTouchGameObject());
			} else if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
                if (onUp.HasListener()) onUp.Invoke(CurrentTouchGameObject());
			} else if (Input.GetMouseButton(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)) {
                if (onDrag.HasListener()) onDrag.Invoke(CurrentTouchGameObject());
			} else if (Input.touchCount > 0) {
                TouchPhase phase = Input.GetTouch(0).phase;
			}
		}
		
		/// <summary>
		/// 当前触碰的物体.
		/// <para>参考引擎的 EventSystem 的 IsPointerOverGameObject 方法</para>
		/// </summary>
		/// <returns>当前触碰的物体.</returns>
		public GameObject CurrentTouchGameObject() {
			GameObject go = null;
            bool isHit = false;
            // Mobile players ask about the first touch's finger id, and other platforms ask about
            // the mouse pointer. With no EventSystem, or no touch on mobile, there is no hit.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                isHit = EventSystem.current != null && Input.touchCount > 0 && EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId);
            }
            else
            {
                isHit = EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
            }
            if (isHit){
                
				if (_pointData == null) {
					_pointData = new PointerEventData(EventSystem.current);
				}
				_pointData.position = Input.mousePosition;
                _raycastResults.Clear();
                // RaycastAll sorts its results, so index 0 is the topmost object under the
                // pointer.
                EventSystem.current.RaycastAll(_pointData, _raycastResults);
                if (_raycastResults.Count > 0)
                {
                    go = _raycastResults[0].gameObject;
                }
                _raycastResults.Clear();
			}
			// A miss leaves the previous object in place rather than clearing it.
			if (go != null) {
				lastSelectedGameObject = go;
			}
			return go;
		}
		
		/// <summary>
		/// 最后的触碰物体,可以在没有触碰时获取上次的触碰物体.
		/// </summary>
		/// <returns>最后的触碰物体,可以在没有触碰时获取上次的触碰物体.</returns>
		public GameObject LastTouchGameObject() {
			// Called for its side effect of refreshing lastSelectedGameObject on a hit; on a miss
			// the previous object is returned.
			CurrentTouchGameObject();
			return lastSelectedGameObject;
		}

		/// <summary>
		/// 判断当前触碰对象是否在指定对象之下,只判断第一个.
		/// </summary>
		/// <param name="go">指定的对象.</param>
		/// <returns>当前触碰对象是否在指定对象之下.</returns>
        public bool IsUnderTouch(GameObject go, bool canThrough = false)
		{
			// go must be non-null whenever there is a hit, because its transform is read. Without
			// canThrough only the topmost hit counts. With canThrough, any hit in the stack that
			// is go or lies under it returns true, even when another object lies above go.
			GameObject touchGameObject = null;
            bool isHit = false;
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                isHit = EventSystem.current != null && Input.touchCount > 0 && EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId);
            }
            else
            {
                isHit = EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
            }
            if (isHit)
            {
				if (_pointData == null) {
					_pointData = new PointerEventData(EventSystem.current);
				}
				_pointData.position = Input.mousePosition;
                _raycastResults.Clear();
                EventSystem.current.RaycastAll(_pointData, _raycastResults);
                if (_raycastResults.Count > 0)
                {
                    if (!canThrough)//不可以穿透
                    {
                        touchGameObject = _raycastResults[0].gameObject;
                        if (go == touchGameObject || touchGameObject.transform.IsChildOf(go.transform))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        for (int i = 0, count = _raycastResults.Count; i < count; i++)
                        {
                            touchGameObject = _raycastResults[i].gameObject;
                            if (go == touchGameObject || touchGameObject.transform.IsChildOf(go.transform))
                            {
                                return true;
                            }
                        }
                    }
                }
                // An early true return skips this clear, but the next raycast clears the list
                // first.
                _raycastResults.Clear();
			}
			return false;
		}
	}
}
