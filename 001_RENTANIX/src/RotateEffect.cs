/*
 * Spins the object each frame at speed degrees per second on each axis, in the chosen Space; for
 * example, speed (0, 90, 0) gives a quarter turn per second about Y.
 */
using UnityEngine;

namespace RENTANIX
{
    public class RotateEffect : MonoBehaviour
    {
        public Vector3 speed;
        public Space space;

        private void Start()
        {
        }

        // Update is called once per frame
        private void Update()
        {
            Vector3 rs = speed * Time.deltaTime;
            transform.Rotate(rs, space);
        }
    }
}
