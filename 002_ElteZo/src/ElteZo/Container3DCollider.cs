using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Marks the collider that Container3D measures in its ByContainer3DCollider mode (a collider
    /// sized to the model, not to its effects).
    /// </summary>
    public class Container3DCollider : MonoBehaviour
    {
        public Collider target;

        /// <summary>
        /// The assigned collider, else the one on this object.
        /// </summary>
        public Collider GetCollider()
        {
            if (target == null)
            {
                target = GetComponent<Collider>();
            }
            return target;
        }
    }
}
