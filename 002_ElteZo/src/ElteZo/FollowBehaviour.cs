/*
 * Keeps a GameObject placed over a target that may be drawn by a different camera, such as a UI
 * element pinned to a world object. SetTarget stores the target and offset and finds one camera
 * for each side from its layer. LateUpdate then re-projects every frame, after other movement has
 * run. Get and Remove add or drop the component on a GameObject. If SetTarget has not been called,
 * or either camera was not found, the first LateUpdate logs an error and destroys the component.
 */
using UnityEngine;

namespace ElteZo
{
    public class FollowBehaviour : MonoBehaviour
    {
        public static FollowBehaviour Get(GameObject go)
        {
            var fb = go.GetComponent<FollowBehaviour>();
            // Get adds a component only when none exists yet, so repeated calls reuse the same
            // instance.
            if (fb == null) fb = go.AddComponent<FollowBehaviour>();
            return fb;
        }

        public static void Remove(GameObject go)
        {
            var fb = go.GetComponent<FollowBehaviour>();
            if (fb != null) Destroy(fb);
        }

        private Camera _followCamera;
        private Transform _followTrsf;
        private Vector2 _offset = Vector2.zero;
        private Camera _targetCamera;
        private Transform _targetTrsf;

        public void SetTarget(Transform targetTrsf) { SetTarget(targetTrsf, new Vector2(0, 0)); }
        public void SetTarget(Transform targetTrsf, Vector2 offset)
        {
            _followTrsf = transform;
            _targetTrsf = targetTrsf;
            _offset = offset;
            // Cameras are looked up only here, so a later change of layer or camera needs another
            // SetTarget call.
            _followCamera = GetCameraByLayer(_followTrsf.gameObject.layer);
            _targetCamera = GetCameraByLayer(_targetTrsf.gameObject.layer);
        }

        private void LateUpdate()
        {
            UpdateFollow();
        }

        protected void UpdateFollow()
        {
            if ((_followTrsf == null) || (_followCamera == null)
               || (_targetTrsf == null) || (_targetCamera == null))
            {
                Debug.LogError("FollowBehaviour :: UpdateFollow :" +
                               "((_followTrsf == null) || (_followCamera == null)" +
                               " || (_targetTrsf == null) || (_targetCamera == null))");
                Destroy(this);
                return;
            }

            // The target's world point goes to screen space through its camera, then back to world
            // space through the follow camera at the follow object's current distance, so that
            // distance stays the same.
            var targetScreenPoint = _targetCamera.WorldToScreenPoint(_targetTrsf.position);
            _followTrsf.position = _followCamera.ScreenToWorldPoint(new Vector3(targetScreenPoint.x,
                targetScreenPoint.y,
                Vector3.Distance(_followCamera.transform.position, _followTrsf.position)));

            // The offset is added in local space after the projection, and local z is forced to 0.
            var pos = _followTrsf.localPosition;
            pos.x += _offset.x;
            pos.y += _offset.y;
            pos.z = 0;
            _followTrsf.localPosition = pos;
        }

        private Camera GetCameraByLayer(int layer)
        {
            // Returns the first camera in Camera.allCameras whose culling mask has the layer's bit
            // set; for example, layer 5 tests bit value 32.
            foreach (var camera in Camera.allCameras)
            {
                var flag = 1 << layer;
                if ((camera.cullingMask & flag) > 0)
                    return camera;
            }

            return null;
        }
    }
}
