/*
 * Holds dialog caption and button labels as public static fields that other code can read or
 * reassign.
 */
using UnityEngine;

namespace RENTANIX
{
    public static class L_GUI
    {

        public static string tips = "提示";
        public static string yes = "是";
        public static string no = "否";
        public static string ok = "确定";
        public static string cancel = "取消";
    }
}
