/*
 * Receives download failure notifications: lack of storage space with the usable space reported,
 * web authentication problems, and download errors.
 */
using UnityEngine;
using LitJson;
using ElteZo;

namespace ElteZo {
    public interface ExceptionListener
    {

        void notifyMemoryFull(int downloadedCount, int totalSize, string des, long space_usable);

        void notifyWebAuth(string des);

        void notifyDownloadError(int downloadedCount, int totalSize, string des);
    }
}
