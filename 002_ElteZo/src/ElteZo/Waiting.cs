using System.Collections;
using UnityEngine;
using ElteZo.Item;

namespace ElteZo
{
    /// <summary>
    /// 等待提示: the network waiting indicator. NotifyShow adds a request; once a request has waited its
    /// delay the waiting screen (DialogUtils.ShowTimePanel) is shown. It closes when the last request
    /// ends (NotifyDispose, or ForceDispose for all of them) or when a request's time-out passes.
    /// </summary>
    public class Waiting
    {
        private static int requestCount = 0;
        // Counts the times the indicator was closed, so a delay or time-out that outlives its
        // requests does nothing.
        private static int closeCount = 0;
        private static PopLayout panel;

        public static void NotifyShow(float delay = 0f, float timeOut = 0f)
        {
            requestCount++;
            SystemManager.GetInstance().StartCoroutine(ShowAfter(closeCount, delay, timeOut));
        }

        static IEnumerator ShowAfter(int closed, float delay, float timeOut)
        {
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            if (closed != closeCount)
            {
                yield break;
            }
            if (panel == null)
            {
                panel = FennoDor.PopPanel.DialogUtils.ShowTimePanel();
            }
            if (timeOut > 0)
            {
                yield return new WaitForSeconds(timeOut);
                if (closed == closeCount)
                {
                    ForceDispose();
                }
            }
        }

        public static void NotifyDispose()
        {
            if (requestCount > 0)
            {
                requestCount--;
                if (requestCount == 0)
                {
                    ForceDispose();
                }
            }
        }

        public static void ForceDispose()
        {
            requestCount = 0;
            closeCount++;
            if (panel != null)
            {
                panel.dispose();
                panel = null;
            }
        }
    }
}
