/*
 * Selects how a scroll plays: unfold is 0 and roll_Up is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public enum ScrollPlayType
{
    unfold,
    roll_Up,
}
