/*
 * Billboard: each LateUpdate copies the tracked camera's rotation, falling back to Camera.main
 * while unset.
 */
using UnityEngine;

namespace ElteZo
{
    public class FollowCameraDir : MonoBehaviour
    {
        public Camera CameraTrack;

        public void LateUpdate()
        {
            if (CameraTrack == null) CameraTrack = Camera.main;
            transform.rotation = CameraTrack.transform.rotation;
        }
    }
}
