/*
 * Exposes a blend function that can be both read and written.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCBlendProtocol
    {
        CCBlendFunc BlendFunc { set; get; }
    }
}
