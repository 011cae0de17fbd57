/*
 * Each frame, sets every direct child's local z to its sibling index times distance, so with the
 * default -10 children at index 0, 1 and 2 sit at z 0, -10 and -20.
 */
using UnityEngine;

namespace ElteZo.Item
{
    /// <summary>
    /// @brief：3D界面分层脚本，用于调整3D界面层次
    /// </summary>
    public class DepthLayout : QuaveTor
    {
        /// <summary>
        /// @brief：物体间的距离，默认为-10
        /// </summary>
        public float distance = -10;

        // Update is called once per frame
        void Update()
        {

            for (int i = 0; i < transform.childCount; i++)
            {
                Transform ts = transform.GetChild(i);
                Vector3 trownPos = ts.localPosition;
                trownPos.z = ts.GetSiblingIndex() * distance;
                ts.localPosition = trownPos;
            }
        }
    }
}
