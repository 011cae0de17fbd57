/*
 * Selects one of two camera focus modes; ECam_Focus is 0.
 */
using UnityEngine;

public enum ECameraCtrlType
{
    ECam_Focus,       //有方向轉動聚焦功能
    ECam_FocusNoDir,  //無方向
}
