/*
 * Lets a UI object respond to the Escape key. Each EscapeClose registers itself with the
 * EscapeCloseManager singleton in Awake and unregisters in OnDestroy, and the manager calls
 * _OnEscape on registered objects. A handler tries three responses in order: the overridable
 * OnEscape, then the onEscape delegate, then hiding its own GameObject if isEscapeClose is set.
 * The first response that returns true consumes the key.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    /// <summary>
    /// Android返回键管理器
    /// </summary>
    [DisallowMultipleComponent]
    public class EscapeClose : MonoBehaviour
    {
        public Func<bool> onEscape;
        public bool isEscapeClose;

        public static EscapeClose Add(Component com)
        {
            return Add(com.gameObject);
        }
        /// <summary>
        /// Reuses an existing component, so calling Add twice on the same object returns the same
        /// instance.
        /// </summary>
        public static EscapeClose Add(GameObject go)
        {
            var escapeClose = go.GetComponent<EscapeClose>();
            if (escapeClose == null)
            {
                escapeClose = go.AddComponent<EscapeClose>();
            }
            return escapeClose;
        }
        protected virtual void Awake()
        {
            MonoSingleton<EscapeCloseManager>.Instance.Register(this);
        }
        protected virtual void OnDestroy()
        {
            if (MonoSingleton<EscapeCloseManager>.HasInstance())
            {
                MonoSingleton<EscapeCloseManager>.Instance.UnRegister(this);
            }
        }
        /// <summary>
        /// Returning true makes the manager stop offering this key press to the remaining handlers.
        /// </summary>
        internal bool _OnEscape()
        {
            //是否被其他组件捕获
            if (OnEscape())
            {
                return true;
            }
            //是否处理事件
            if (onEscape != null && onEscape())
            {
                return true;
            }
            //关闭界面
            if (isEscapeClose)
            {
                ShowHideTool.Hide(gameObject, true);
                return true;
            }
            return false;
        }
        protected virtual bool OnEscape()
        {
            return false;
        }
    }
}
