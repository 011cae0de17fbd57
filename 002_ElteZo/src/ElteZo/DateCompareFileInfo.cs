/*
 * Orders FileSystemInfo entries by creation time. Compare, the IComparer method, puts newer files
 * first; CompareAscend puts older files first.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace ElteZo
{
    /// <summary>
    /// 排序用自定义变量
    /// </summary>
    class DateCompareFileInfo : IComparer<FileSystemInfo>
    {
        /// <summary>
        /// 创建时间排序
        /// </summary>
        public int Compare(FileSystemInfo fi1, FileSystemInfo fi2)
        {
            // Sorts in descending order. For example, when fi1 was created earlier than fi2, the
            // result is 1, so fi1 sorts after fi2; equal times give 0.
            int result;

            if (fi1.CreationTime == fi2.CreationTime)
            {
                result = 0;
            }
            else if (fi1.CreationTime < fi2.CreationTime)
            {
                result = 1;
            }
            else
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// 升序
        /// </summary>
        public int CompareAscend(FileSystemInfo fi1, FileSystemInfo fi2)
        {
            // Same tests as Compare with the result signs swapped.
            int result;

            if (fi1.CreationTime == fi2.CreationTime)
            {
                result = 0;
            }
            else if (fi1.CreationTime > fi2.CreationTime)
            {
                result = 1;
            }
            else
            {
                result = -1;
            }

            return result;
        }
    }
}
