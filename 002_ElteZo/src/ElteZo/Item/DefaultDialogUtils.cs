/*
 * Builds and shows a standard confirm/cancel text dialog from a configurable prefab. ShowTxtDialog
 * creates the Dialog and returns it at once, but setting the text and title and showing it happen
 * on the main thread. They run directly when called there and are otherwise queued on
 * SystemManager's TaskInMainThread. A system dialog requested before the pop-up root exists waits
 * in a coroutine until it appears.
 */
using DG.Tweening;
using FramePlugins;
using NTween;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using ElteZo.Item;

namespace ElteZo.Item
{
    public class DefaultDialogUtils
    {
        static string DefaultDialog_assetBundle = "prefab/ui/common/poppanel";
        static string DefaultDialog_resName = "Dialog_Confirm_Cancel_UI";


        /// <summary>
        /// Changes the prefab used by later ShowTxtDialog calls; a null for either value makes
        /// ShowTxtDialog log an error and return null.
        /// </summary>
        public static void InitDefaultDialogUI(string assetBundle, string resName)
        {
            DefaultDialog_assetBundle = assetBundle;
            DefaultDialog_resName = resName;
        }

        public static Dialog ShowTxtDialog(string txt, bool mode, Action confirmCallBack, Action cancelCallBack = null, bool isSystemDialog = true, bool isBlurBg = true, bool only_confirm = false, string titleTxt ="提 示")
        {
            if (DefaultDialog_assetBundle == null || DefaultDialog_resName == null)
            {
                Diagnostic.Error("DefaultDialogUtils.ShowTxtDialog assetBundle:" + DefaultDialog_assetBundle + " resName:" + DefaultDialog_resName);
                return null;
            }
            // Read before any UI work to decide whether displaying must be deferred to the main
            // thread.
            int thread_ID = Thread.CurrentThread.ManagedThreadId;
            Dialog askDialog = new Dialog(DefaultDialog_assetBundle, DefaultDialog_resName, "", true, only_confirm);
            askDialog.mode = mode;
            askDialog.confirmListener = confirmCallBack;
            askDialog.cancelListener = cancelCallBack;
            askDialog.IsSystemDialog = isSystemDialog;
            if (isSystemDialog)
            {
                // System dialogs get priority 0; other dialogs keep Dialog's default priority.
                askDialog.priority = 0;
            }
            askDialog.isBlurBackGround = isBlurBg;
            askDialog.HideWhenNewDialog = false;

            Action fi = () =>
            {
                askDialog.setText(txt);
                askDialog.setTitleText(titleTxt);
                if (askDialog.IsSystemDialog && SystemManager.GetInstance().PopManager.PopRoot == null)
                {
                    SystemManager.GetInstance().StartCoroutine(DelayShowDialog(askDialog));
                }
                else
                {
                    askDialog.show();
                }
            };

            // From another thread the returned dialog has not been shown yet when this method
            // returns.
            if (thread_ID != SystemManager.GetInstance().ID_MainThread)
            {
                SystemManager.GetInstance().TaskInMainThread += fi;
            }
            else
            {
                fi();
            }

            return askDialog;
        }
        /// <summary>
        /// Checks once per frame until PopRoot exists, then shows the dialog.
        /// </summary>
        static IEnumerator DelayShowDialog(Dialog dialog)
        {
            while (SystemManager.GetInstance().PopManager.PopRoot == null)
            {
                yield return null;
            }
            dialog.show();
        }

    }
}
