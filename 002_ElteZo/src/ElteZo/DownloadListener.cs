/*
 * Receives download progress notifications. Start and end carry a description string, while
 * progress carries a speed value instead.
 */
using UnityEngine;
using LitJson;
using ElteZo;

namespace ElteZo
{
    public interface DownloadListener
    {

        void notifyDownloadStart(int downloadedCount, int totalSize, string des);

        void notifyDownloadProgress(int downloadedCount, int totalSize, int speed);

        void notifyDownloadEnd(int downloadedCount, int totalSize, string des);
    }
    
}
