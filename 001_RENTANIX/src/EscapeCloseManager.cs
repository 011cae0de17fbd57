/*
 * Polls the Escape key each frame and routes it to registered EscapeClose handlers, newest
 * registration first. Nothing happens while GUIManager reports a locked screen, while the optional
 * checkCanEscape delegate returns false, or while a waiting indicator or alert is showing. Among
 * handlers whose own GameObject is active, the loop stops at the first whose _OnEscape returns
 * true, so one press is consumed by at most one handler.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace RENTANIX
{
    public sealed class EscapeCloseManager : MonoSingleton<EscapeCloseManager>
    {
        List<EscapeClose> _list = new List<EscapeClose>();
        public Func<bool> checkCanEscape;
        internal void Register(EscapeClose value)
        {
            _list.Add(value);
        }
        internal void UnRegister(EscapeClose value)
        {
            _list.Remove(value);
        }
        bool _checkCanEscape()
        {
            if (MonoSingleton<GUIManager>.Instance.isLockSceen)
            {
                return false;
            }
            if (MonoSingleton<GUIManager>.Instance.HasWaiting())
            {
                return false;
            }
            if (MonoSingleton<GUIManager>.Instance.HasAlert())
            {
               return false;
            }
            return true;
        }
        void Update()
        {
            if (!MonoSingleton<GUIManager>.Instance.isLockSceen)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    //再次确定是否可以返回
                    if (checkCanEscape == null || checkCanEscape())
                    {
                        //检查是否还有有界面关闭
                        if (_checkCanEscape())
                        {
                            // Walking backwards asks the most recently registered handler first.
                            // For example, with A, B and C registered in that order, C is asked
                            // before B and A.
                            for (int i = _list.Count - 1; i >= 0; i--)
                            {
                                EscapeClose escapeClose = _list[i];
                                // activeSelf checks only the handler object's own flag, not
                                // whether its parents are active.
                                if (escapeClose.gameObject.activeSelf && escapeClose._OnEscape())
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

}
