using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// The camera a node may carry; nodes draw through Unity's cameras, so it holds nothing of its
    /// own.
    /// </summary>
    public class CCCamera
    {
    }
}
