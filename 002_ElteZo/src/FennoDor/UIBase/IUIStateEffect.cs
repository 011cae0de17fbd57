/*
 * UI state effect that can be switched on or off through Active.
 */
using UnityEngine;
using ElteZo;

namespace FennoDor.UIBase
{
    public interface IUIStateEffect
    {
        bool Active { get; set; }
    }
}
