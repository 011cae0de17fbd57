/*
 * Lists three kinds of unlock condition: level, cat count and story.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Client.ElteZo.YMComponents.UIExtension
{
    public enum UnLock_Type
    {
        UnLock_Type_Level,
        UnLock_Type_Cat_Count,
        UnLock_Type_Story,
    }


}
