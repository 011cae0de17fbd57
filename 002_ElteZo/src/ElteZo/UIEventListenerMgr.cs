/*
 * Static settings and entry points for attaching listener components to GameObjects. It holds the
 * click time limit and the drag limits as fractions of a 1920×1080 reference, and it reports
 * screen size, falling back to that reference when Screen reports zero. RegisterEventListener adds
 * the listener type on first use, optionally sets its ScrollRect, and appends the callback. The
 * other methods enable, clear or destroy the listeners on an object and do nothing for a null
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    public class UIEventListenerMgr
    {
        public static float LimitClickTime = 1f;
        /// <summary>
        /// The default drag limits equal 20 pixels horizontally and 15 pixels vertically at
        /// 1920×1080; because listeners divide movement by screen size, the limits scale with the
        /// actual screen.
        /// </summary>
        private static float _limitDragLengthX = (20f/1920);
        private static float _limitDragLengthY = (15f / 1080);
        private static float _screenWidth = Screen.width;
        private static float _screenHeight = Screen.height;

        public static float LimitDragLenghtX
        {
            get
            {
                return _limitDragLengthX;
            }
            set
            {
                _limitDragLengthX = value;
            }
        }

        public static float LimitDragLenghtY
        {
            get
            {
                return _limitDragLengthY;
            }
            set
            {
                _limitDragLengthY = value;
            }
        }

        public static float ScreenWidth
        {
            get
            {
                // Re-reads Screen.width on each access; a zero width falls back to 1920, so the
                // drag checks that divide by it get a finite result.
                _screenWidth = Screen.width;
                if (_screenWidth == 0)
                {
                    _screenWidth = 1920;
                }
                return _screenWidth;
            }
        }

        public static float ScreenHeight
        {
            get
            {
                _screenHeight = Screen.height;
                if(_screenHeight == 0)
                {
                    _screenHeight = 1080;
                }
                return _screenHeight;
            }
        }

        /// <summary>
        /// Reuses any listener of type T already on go, so repeated registrations add callbacks to
        /// one component; a null scrollrect leaves any earlier ScrollRect in place.
        /// </summary>
        public static void RegisterEventListener<T>(GameObject go, PointerEventListener.EventListenerDeleg callBack, ScrollRect scrollrect = null) where T : PointerEventListener
        {
            T eventListener = AddEventListener<T>(go);
            if (eventListener != null)
            {
                if(scrollrect != null)
                {
                    eventListener.SetScrollRect(scrollrect);
                }
                eventListener.AddEventCBFunc(callBack);
            }
        }

        static T AddEventListener<T>(GameObject go) where T : PointerEventListener
        {
            if (go != null)
            {
                T eventListener = go.GetComponent<T>();
                if (eventListener == null)
                {
                    eventListener = go.AddComponent<T>();
                }
                return eventListener;
            }
            return null;
        }

        public static void SetEnableEventListener<T>(GameObject go, bool enable) where T : PointerEventListener
        {
            if (go != null)
            {
                T eventListener = go.GetComponent<T>();
                if (eventListener != null)
                {
                    eventListener.enabled = enable;
                }
            }
        }

        public static void RemoveEventListener<T>(GameObject go) where T : PointerEventListener
        {
            if (go != null)
            {
                T eventListener = go.GetComponent<T>();
                if (eventListener != null)
                {
                    // Destroys only the first component of type T found on go.
                    GameObject.DestroyImmediate(eventListener);
                }

            }
        }

        public static void ClearEventCallBack<T>(GameObject go) where T : PointerEventListener
        {
            if (go != null)
            {
                T eventListener = go.GetComponent<T>();
                if (eventListener != null)
                {
                    // Clears the callbacks but keeps the component attached and enabled.
                    eventListener.RemoveEventALLCBF();
                }

            }
        }

        public static void ClearAllEventListener(GameObject go)
        {
            if (go != null)
            {
                // Asking for the base type returns every listener subclass on go, so all listener
                // kinds are removed together.
                PointerEventListener[] eventListeners = go.GetComponents<PointerEventListener>();
                for (int i = 0; i < eventListeners.Length; i++)
                {
                    if (eventListeners[i] != null)
                    {
                        GameObject.DestroyImmediate(eventListeners[i]);
                    }
                }
            }
        }
    }
}
