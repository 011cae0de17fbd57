using UnityEngine;

namespace ElteZo
{
    public enum EDevicePower
    {
        /// <summary>
        /// Starts at 1, so a default value of 0 matches no member.
        /// </summary>
        EDP_low = 1,  //低端机
        EDP_Middle,   //中端机
        EDP_High      //高端机
    }
}
