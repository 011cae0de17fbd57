/*
 * Raises the public onDestroy event whenever Unity destroys this component.
 */
using UnityEngine;

namespace RENTANIX
{
    public class DestroyEventComponent : MonoBehaviour
    {

        void Start()
        {

        }

        void OnDestroy()
        {
            onDestroy.Invoke();
        }

        public UEvent onDestroy = new UEvent();

    }
}
