/*
 * Runs callbacks when a GameObject is destroyed. A single DestroyListener component per object
 * gathers them into one multicast delegate, and Unity's OnDestroy invokes it and then clears it.
 * ListenerDestroy attaches or reuses the component and returns a ListenerObj whose Dispose
 * unsubscribes that one callback. ClearDelegateByTargetType drops every callback whose target is
 * of a given type.
 */
using System;
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class DestroyListener : MonoBehaviour
    {
        private Action onDestroy
        {
            get;
            set;
        }

        public static DestroyListener.ListenerObj ListenerDestroy(GameObject go, Action callback)
        {
            var listener = go.GetComponent<DestroyListener>();
            if (listener == null)
            {
                listener = go.AddComponent<DestroyListener>();
            }
            var tobj = listener.AddDestroyListener(callback);
            return new DestroyListener.ListenerObj(listener, tobj);
        }

        public Action AddDestroyListener(System.Action act)
        {
            // Adding the same delegate twice subscribes it twice; each Remove takes off only the
            // last matching copy.
            this.onDestroy = (Action)Delegate.Combine(this.onDestroy, act);
            return act;
        }

        public void RemoveDestroyListener(System.Action act)
        {
            this.onDestroy = (Action)Delegate.Remove(this.onDestroy, act);
        }

        public void ClearDelegateByTargetType(System.Type t)
        {
            if (this.onDestroy == null)
            {
                return;
            }
            // The invocation list is a snapshot, so removing entries inside the loop is fine;
            // delegates with a null target never match.
            var iv = this.onDestroy.GetInvocationList();
            for (int i = 0; i < iv.Length; i++)
            {
                if (t.IsInstanceOfType(iv[i].Target))
                {
                    RemoveDestroyListener((Action)iv[i]);
                }
            }
        }
        protected void OnDestroy()
        {
            if (this.onDestroy != null)
            {
                this.onDestroy();
            }
            // Clearing after the call releases the references held by the callbacks.
            onDestroy = null;
        }
        public class ListenerObj : IDisposable
        {
            readonly DestroyListener owner;
            readonly System.Action action;
            internal ListenerObj(DestroyListener listener, Action act)
            {
                this.owner = listener;
                this.action = act;
            }
            public void Dispose()
            {
                owner.RemoveDestroyListener(action);
            }
        }
    }
}
