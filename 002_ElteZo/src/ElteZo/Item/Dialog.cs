/*
 * A pop-up layout with confirm, cancel and close buttons; pressing one disposes the dialog and
 * then runs its listener, with close routed to confirm. Text and title set before the prefab loads
 * are stored and applied in NotifyLoaded. NotifyLoaded also wires the buttons, hides the close
 * button, and centres the confirm button when only confirm is allowed.
 */
using FramePlugins;
using NTween;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo.Item
{
    public class Dialog : PopLayout
    {
        public System.Action confirmListener;
        public System.Action cancelListener;
        string text_WaitToSet;
        string text_WaitToSet2;

        bool only_confirm;
        public bool OnlyConfirm { get { return only_confirm; } }

        //tweenFinishCb是弹窗弹出后的回调
        public Action tweenFinishCb { get; set; }
        public Dialog(string assetBundle, string resName, string id, bool mode,  bool only_confirm=false)
            : base(assetBundle, resName, id, mode, false)
        {
            this.only_confirm = only_confirm;
        }

        /// <summary>
        /// Disposes first, then invokes confirmListener if set; the close button also calls this
        /// method.
        /// </summary>
        public void confirm()
        {
            dispose();

            if (confirmListener != null)
            {
                confirmListener();
            }
        }

        public void cancel()
        {
            dispose();

            if (cancelListener != null)
            {
                cancelListener();
            }
        }

        /// <summary>
        /// Before the prefab is loaded only the latest text is kept; NotifyLoaded applies it.
        /// </summary>
        public void setText(string text)
        {
            if (IsInited)
            {
                setTextOnGameObject(text);
            }
            else
            {
                text_WaitToSet = text;
            }
        }

        /// <summary>
        /// Needs a GameObjectList on the prefab with a title_text entry; without the list the title
        /// is not set.
        /// </summary>
        public void setTitleText(string text)
        {
            if (IsInited)
            {
                var gol = prefab_GameObject.GetComponent<GameObjectList>();
                if (gol != null)
                {
                    gol.Find("title_text").GetComponent<Text>().text = text;
                }
        }
            else
        {
                text_WaitToSet2 = text;
            }
        }

        void setTextOnGameObject(string text)
        {
            if (prefab_GameObject != null)
            {
                GameObjectList gol = prefab_GameObject.GetComponent<GameObjectList>();
                if (gol != null)
                {
                    GameObject go1 = gol.Find("content");
                    Text t = go1.GetComponent<Text>();
                    RectTransform r = go1.GetComponent<RectTransform>();
                    // The assignment is skipped when the text is already the same.
                    if (t != null && t.text != text)
                    {
                        t.text = text;
                    }
                }
            }
        }



       



        public override void NotifyLoaded()
        {
            base.NotifyLoaded();
            if (text_WaitToSet != null)
            {
                setTextOnGameObject(text_WaitToSet);
                text_WaitToSet = null;
            }
            if (text_WaitToSet2 != null)
            {
                setTitleText(text_WaitToSet2);
                text_WaitToSet2 = null;
            }




            GameObjectList gol = prefab_GameObject.GetComponent<GameObjectList>();

            // tweenFinishCb is read only here, so it must be assigned before the dialog finishes
            // loading for the scale tween to call it.
            TweenScale tween = prefab_GameObject.GetComponent<TweenScale>();
            if (tween != null)
            {
                if (tweenFinishCb != null)
                {
                    tween.onFinishCallback = (UITweener tw) =>
                    {
                        tweenFinishCb();
                    };
                }
            }

            if (gol != null)
            {
                GameObject btn_confirm = gol.Find("confirm");
                GameObject btn_cancel = gol.Find("cancel");
                GameObject btn_close = gol.Find("closeBtn");

                // The close button is hidden, though it is still wired to confirm below.
                btn_confirm.SetActive(true);
                btn_close.SetActive(false);

                // A lone confirm button is moved to x 0; alongside cancel it goes to x 130.3.
                if (only_confirm)
                {
                    var tmpV3 = btn_confirm.transform.localPosition;
                    tmpV3.x = 0;
                    btn_confirm.transform.localPosition = tmpV3;

                    btn_cancel.SetActive(false);
                }
                else
                {
                    var tmpV3 = btn_confirm.transform.localPosition;
                    tmpV3.x = 130.3f;
                    btn_confirm.transform.localPosition = tmpV3;
                    btn_cancel.SetActive(true);
                }

                // AddBtnListner clears a button's existing click listeners first, so wiring again
                // does not stack handlers.
                AddBtnListner(confirm, btn_confirm);
                AddBtnListner(cancel, btn_cancel);
                AddBtnListner(confirm, btn_close);
            }
        }

        /// <summary>
        /// Does nothing when cb is null; otherwise replaces every listener on the object's Button
        /// with one that calls cb. go must not be null.
        /// </summary>
        public void AddBtnListner(Action cb, GameObject go)
        {
            if (cb != null)
            {
                Button confirm_button = go.GetComponent<Button>();
                if (confirm_button != null)
                {
                    confirm_button.onClick.RemoveAllListeners();
                    confirm_button.onClick.AddListener(() =>
                    {
                        if (cb != null)
                        {
                            cb();
                        }
                    });
                }
            }
        }



    }
}
