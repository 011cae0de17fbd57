/*
 * Builds and shows pop-up panels and dialogs, moving the work onto the main thread when needed.
 * Each dialog method wraps creation in an action. On the main thread the action runs at once; on
 * any other thread it is added to SystemManager's TaskInMainThread and runs later. ShowTxtDialog
 * forwards to ShowTxtDialogCustom, which can relabel the buttons through setDlgBtnText once the
 * prefab has loaded. ShowConfirmDialog leaves out the cancel listener, and ShowDialog takes any
 * prefab path and name.
 */
using System;
using FramePlugins;
using GameFrameLua;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using ElteZo;
using ElteZo.Core;
using ElteZo.Item;
using FennoDor;

namespace FennoDor.PopPanel
{
    public class DialogUtils
    {        
        /// <summary>
        /// Shows the timeloading prefab at once on the calling thread and returns the layout so the
        /// caller can dispose it later.
        /// </summary>
        public static ElteZo.Item.PopLayout ShowTimePanel() //网络等待界面
        {
            ElteZo.Item.PopLayout popLayout = new ElteZo.Item.PopLayout("prefab/ui/timeloading", "timeloading", "", true);
            popLayout.show();
            return popLayout;
        }

        public static Dialog ShowTxtDialogCustom(string txt, bool mode, Action confirmCallBack, string comfirmText = null, Action cancelCallBack = null, string cancelText = null, bool isSystemDialog = true, bool isBlurBg = true, Action tweenFinishCb = null, string titleTxt = "提 示")
        {
            // The caller's thread id decides below whether the dialog is built now or queued.
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Captured by the lambda, so it is set only once showDialog has run.
            ElteZo.Item.Dialog askDialog = null;
            Action showDialog = () =>
            {
                askDialog = new ElteZo.Item.Dialog("prefab/ui/common/poppanel", "Dialog_Confirm_Cancel_UI", "", mode);
                askDialog.mode = mode;
                askDialog.confirmListener = confirmCallBack;
                askDialog.cancelListener = cancelCallBack;
                askDialog.setText(txt);
                askDialog.setTitleText(titleTxt);
                askDialog.IsSystemDialog = isSystemDialog;
                askDialog.isBlurBackGround = isBlurBg;

                // Button labels live in the prefab, so they can only be changed after it loads.
                // With both texts null, the prefab's own labels stay.
                if (comfirmText != null || cancelText != null)
                {
                    askDialog.AddNotifyLoadedCB(() =>
                    {
                        setDlgBtnText(askDialog, comfirmText, cancelText);
                    });
                }
                askDialog.tweenFinishCb = tweenFinishCb;
                askDialog.show();
            };

            if (threadId != SystemManager.GetInstance().ID_MainThread)
            {
                // Queued for the main thread. The dialog is not built yet, so this path returns
                // null.
                SystemManager.GetInstance().TaskInMainThread += showDialog;
            }
            else
            {
                showDialog();
            }

            // The result is null when the method is called off the main thread, so callers that
            // use it must call from the main thread.
            return askDialog;
        }

        public static void setDlgBtnText(ElteZo.Item.Dialog askDialog, string comfirmText, string cancelText = null)
        {
            // Buttons are found by the names "confirm" and "cancel" in the GameObjectList on the
            // prefab root. Without that component, nothing changes.
            FramePlugins.GameObjectList panel_bindList = askDialog.prefab_GameObject.GetComponent<FramePlugins.GameObjectList>();
            if (panel_bindList != null)
            {
                if (comfirmText != null)
                {
                    // A null text leaves that button's label as it is.
                    Text txt = panel_bindList.Find("confirm").GetComponentInChildren<Text>();
                    if (txt != null)
                        txt.text = comfirmText;
                }

                if (cancelText != null)
                {
                    Text txt = panel_bindList.Find("cancel").GetComponentInChildren<Text>();
                    if (txt != null)
                        txt.text = cancelText;
                }
            }
        }

        public static Dialog ShowTxtDialog(string txt, bool mode, Action confirmCallBack, Action cancelCallBack = null, bool isSystemDialog = true, bool isBlurBg = true, Action tweenFinishCb = null)
        {
            // Same as ShowTxtDialogCustom, with the prefab's button labels and the default title.
            return ShowTxtDialogCustom(txt, mode, confirmCallBack, null, cancelCallBack, null, isSystemDialog, isBlurBg, tweenFinishCb);
        }

        public static ElteZo.Item.Dialog ShowConfirmDialog(string txt, bool mode, Action confirmCallBack, bool isSystemDialog = true, bool isBlurBg = true, Action tweenFinishCb = null, string titleTxt = "提 示")
        {
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            ElteZo.Item.Dialog askDialog = null;
            Action showDialog = () =>
            {
                askDialog = new ElteZo.Item.Dialog("prefab/ui/common/poppanel", "Dialog_Confirm_Cancel_UI", "", true, true);
                askDialog.mode = mode;
                askDialog.confirmListener = confirmCallBack;
                // No cancel action; only the confirm callback is wired.
                askDialog.cancelListener = null;
                askDialog.setText(txt);
                askDialog.setTitleText(titleTxt);
                askDialog.IsSystemDialog = isSystemDialog;
                askDialog.isBlurBackGround = isBlurBg;
                askDialog.tweenFinishCb = tweenFinishCb;
                askDialog.show();
            };

            if (threadId != SystemManager.GetInstance().ID_MainThread)
            {
                SystemManager.GetInstance().TaskInMainThread += showDialog;
            }
            else
            {
                showDialog();
            }

            // As in ShowTxtDialogCustom, the result is null if the call came from another thread.
            return askDialog;
        }

        public static void ShowDialog(string assetBundle, string assetBundleName, bool mode, Action confirmCallBack, Action cancelCallBack = null, bool isSystemDialog = true)
        {
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            Action showDialog = () =>
            {
                ElteZo.Item.Dialog asKDialog = new ElteZo.Item.Dialog(assetBundle, assetBundleName, "", mode);
                asKDialog.mode = mode;
                asKDialog.confirmListener = confirmCallBack;
                asKDialog.cancelListener = cancelCallBack;
                asKDialog.IsSystemDialog = isSystemDialog;
                asKDialog.show();
            };

            if (threadId != SystemManager.GetInstance().ID_MainThread)
            {
                SystemManager.GetInstance().TaskInMainThread += showDialog;
                // Nothing is returned on either path, so the caller never gets the dialog object.
                return;
            }
            showDialog();
        }
    }
}
