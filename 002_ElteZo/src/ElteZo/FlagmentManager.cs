/*
 * Splits a file of known size into contiguous byte ranges and hands them out to concurrent
 * download tasks. fetchNextFlagment and releaseFlagment mark a fragment as taken or free under a
 * lock on this instance, so each fragment is held by at most one task at a time. A fragment stays
 * eligible until its downloaded count equals its size. The byte counts can be summed for progress,
 * sampled for a throughput figure, and written to a small binary file. They can be restored from
 * that file with a key check so an interrupted download resumes. Setting Exit through close()
 * makes fetch return null so workers wind down.
 */
using UnityEngine;
using System.Collections.Generic;

using System.IO;
using System;
using System.Linq;

namespace ElteZo
{
    public class FlagmentManager
    {
        private List<DownFlagment> flagList = new List<DownFlagment>();

        private int lastDownloadedCount = 0;
        private long lastCountTime = 0;
        private int lastNetworkSpeed = 0;


        public bool Exit { get; set; }
        /// <summary>
        /// A fileSize of zero or less leaves the list empty and skips the division, which lets a
        /// caller pass (0, 0) and then fill the list by deserializing. Example: fileSize 10 and
        /// flagmentSize 4 give count (10+3)/4 = 3, with ranges 0–3, 4–7 and 8–9, the last one
        /// holding 2 bytes.
        /// </summary>
        public FlagmentManager(int fileSize, int flagmentSize)
        {
            if (fileSize > 0)
            {
                int count = (fileSize + flagmentSize - 1) / flagmentSize;
                int offset = 0;

                for (int i = 0; i < count; ++i)
                {
                    int flagmentIndex = i;
                    int flagmentSizeTotal;
                    if (offset + flagmentSize > fileSize)
                    {
                        flagmentSizeTotal = fileSize - offset;
                    }
                    else
                    {
                        flagmentSizeTotal = flagmentSize;
                    }
                    int startRange = offset;
                    // endRange is inclusive, so each fragment covers exactly flagmentSizeTotal
                    // bytes.
                    int endRange = offset + flagmentSizeTotal - 1;
                    int downloadedCount = 0;
                    DownFlagment flagment = new DownFlagment(flagmentIndex, flagmentSizeTotal, startRange, endRange, downloadedCount);
                    flagList.Add(flagment);
                    offset += flagmentSizeTotal;
                }
            }
        }
        public int getFlagmentCount()
        {
            return flagList.Count;
        }

        public DownFlagment getFlagmentAt(int index)
        {
            if (index >= 0 && index < flagList.Count)
            {
                return flagList.ElementAt(index);
            }
            return null;
        }
        //取得下一个分片任务
        public DownFlagment fetchNextFlagment()
        {
            if (!Exit)
            {
                lock (this)
                {
                    for (int i = 0; i < flagList.Count; i++)
                    {
                        DownFlagment flagment = flagList.ElementAt(i);
                        if (!Exit && flagment != null && !flagment.Downloading && flagment.getDownloadCount() != flagment.mFlagmentSizeTotal)
                        {
                            flagment.Downloading = true;
                            return flagment;
                        }
                    }
                }
            }
            return null;
        }
        //下载碎片完成，才释放碎片
        public void releaseFlagment(DownFlagment flagment)
        {
            lock (this)
            {
                if (flagment != null)
                {
                    flagment.Downloading = false;
                }
            }
        }

        //取得当前正在下载的碎片数量
        public int getDownloadingFlagmentCount()
        {
            int count = 0;
            lock (this)
            {
                for (int i = 0; i < flagList.Count; i++)
                {
                    DownFlagment flagment = flagList.ElementAt(i);
                    if (flagment != null && flagment.Downloading)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        public void close()
        {
            Exit = true;
        }


        /// <summary>
        /// Sums the per-fragment counts without taking the lock. Each count is a single int read,
        /// so the total is a snapshot while workers are still adding.
        /// </summary>
        public int getDownloadedCount()
        {
            int count = 0;
            for (int i = 0; i < getFlagmentCount(); i++)
            {
                DownFlagment flagment = getFlagmentAt(i);
                count += flagment.getDownloadCount();
            }
            return count;
        }
        public int getTotalSize()
        {
            int count = 0;
            for (int i = 0; i < getFlagmentCount(); i++)
            {
                DownFlagment flagment = getFlagmentAt(i);
                count += flagment.mFlagmentSizeTotal;
            }
            return count;
        }

        /// <summary>
        /// Returns KB/s. The first call only records a baseline and returns 0. Calls less than one
        /// second (10,000,000 ticks) after the last sample return the cached value. Example:
        /// 3,145,728 new bytes over 2 s give 3,145,728/1024 = 3072 by integer division, and
        /// 3072/2.0 = 1536 KB/s.
        /// </summary>
        public int getNetworkSpeed()
        {
            if (lastCountTime == 0)
            {
                lastDownloadedCount = getDownloadedCount();
                lastCountTime = System.DateTime.Now.Ticks;
                return 0;
            }
            else
            {
                long timeNow = System.DateTime.Now.Ticks;
                long timeDiff = timeNow - lastCountTime;
                if (timeDiff < 1 * 1000 * 10000)
                {
                    return lastNetworkSpeed;
                }
                int networkSpeed = 0;
                int DownloadedCount = getDownloadedCount();
                int countDiff = DownloadedCount - lastDownloadedCount;
                lastDownloadedCount = DownloadedCount;
                lastCountTime = timeNow;
                float seconds = (float)timeDiff / (1000 * 10000);
                networkSpeed = (int)((countDiff / 1024) / seconds);//K/S
                lastNetworkSpeed = networkSpeed;
                return networkSpeed;
            }
        }

        /// <summary>
        /// The layout is Int32 values: a version number (2), the guid key, the fragment count, then
        /// five ints per fragment: index, size, start, end and downloaded count. The file is opened
        /// without truncation, but the reader reads only as many entries as the stored count, so
        /// any older bytes beyond them are not read.
        /// </summary>
        public bool SerializeToFile(String path, int guid)
        {
            bool result = false;
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                fs = new FileStream(path, FileMode.OpenOrCreate);
                bw = new BinaryWriter(fs);

                bw.Write((int)2);//version
                bw.Write((int)guid);
                bw.Write((int)flagList.Count);
                for (int i = 0; i < flagList.Count; i++)
                {
                    DownFlagment flagment = flagList.ElementAt(i);
                    bw.Write((int)flagment.mFlagmentIndex);
                    bw.Write((int)flagment.mFlagmentSizeTotal);
                    bw.Write((int)flagment.mStartRange);
                    bw.Write((int)flagment.mEndRange);
                    bw.Write((int)flagment.getDownloadCount());
                }
                Diagnostic.Log("SerializeToFile DownloadCount:" + getDownloadedCount() + " (" + (int)(getDownloadedCount() * 100f / getTotalSize()) + "%)");
                result = true;
            }
            catch (Exception ex)
            {
                Diagnostic.Log("[ERROR]SerializeToFile path:" + path + " exception:" + ex.ToString());
            }
            finally
            {
                if (bw != null)
                {
                    bw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return result;
        }


        /// <summary>
        /// Only the guid is compared against the stored data. A mismatch, a missing file or a short
        /// file returns false. Entries are appended to the current list, so the caller starts from
        /// an empty manager. Restored fragments begin as not taken because the constructor leaves
        /// Downloading false.
        /// </summary>
        public bool DeserializeFromFile(String path, int guid)
        {
            bool result = false;
            FileStream fs = null;
            BinaryReader br = null;
            try
            {
                fs = new FileStream(path, FileMode.Open);
                br = new BinaryReader(fs);
                int version = br.ReadInt32();
                int saved_guid = br.ReadInt32();
                if (saved_guid != guid)
                {
                    Diagnostic.Log("[ERROR]DeserializeFromFile saved_guid:" + saved_guid + " guid:" + guid);
                    return false;
                }
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int flagmentIndex = br.ReadInt32();
                    int flagmentSizeTotal = br.ReadInt32();
                    int startRange = br.ReadInt32();
                    int endRange = br.ReadInt32();
                    int downloadedCount = br.ReadInt32();
                    DownFlagment flagment = new DownFlagment(flagmentIndex, flagmentSizeTotal, startRange, endRange, downloadedCount);
                    flagList.Add(flagment);
                }
                Diagnostic.Log("DeserializeFromFile DownloadCount:" + getDownloadedCount() + " (" + (int)(getDownloadedCount() * 100f / getTotalSize()) + "%)");
                result = true;
            }
            catch (Exception ex)
            {
                Diagnostic.Log("[ERROR]DeserializeFromFile path:" + path + " exception:" + ex.ToString());
            }
            finally
            {
                if (br != null)
                {
                    br.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return result;
        }

    }
}
