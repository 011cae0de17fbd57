/*
 * Copy takes another copyable object as the zone and returns the copy as an object.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCCopyable
    {
        object Copy(ICCCopyable zone);
    }
}
