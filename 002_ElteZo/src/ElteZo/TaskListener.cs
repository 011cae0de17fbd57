/*
 * Receives start and end notifications for whole download tasks and for individual download
 * fragments.
 */
using UnityEngine;
using LitJson;
using ElteZo;

namespace ElteZo  {
    public interface TaskListener {

        void notifyTaskStart(DownloadTask task);

        void notifyFlagmentStart(DownFlagment flagment);

        void notifyFlagmentEnd(DownFlagment flagment);

        void notifyTaskEnd(DownloadTask task);
    }
}	
