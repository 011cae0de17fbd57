/*
 * Focus controller that snaps the rig to a fixed offset and angle around a target. Update counts
 * down the life time, and the controller then restores the pose the rig had before the focus
 * began.
 */
using UnityEngine;

namespace ElteZo {
	public class YMCameraTargetFocus : YMCameraController {
		
		private float _lifeTime;
		private float _distanceTarget;
		private float _xAngle;
		private float _yAngle;

		private float _secondSinceStarted;

		public Transform FocusTransform;
		public Transform FocusTarget { get; set; }

		private Vector3 _initialPostion;
		private Quaternion _initalRot;
		private Vector3 _targetPostion;
		
		private bool _activity;
		public override bool Activity	
	{
			get 
			{
				return _activity;
			}
		}
		protected override void Awake(){
			base.Awake();

		}
		
		protected override void Start () {
			base.Start();
			if (FocusTransform != null && cameraCtrlParams != null) {
				StartCameraFocus(cameraCtrlParams, FocusTransform);
			}
		}

		void Update() {
			if (!_activity) {
				return;
			}
			
			
			_secondSinceStarted += Time.deltaTime;
			if (_secondSinceStarted > _lifeTime) {
				OnEnded();
			}
		}

		public void StartCameraFocus(YMCameraParams camParams, Transform target) {
			enabled = false;
			FocusTarget = target;
			StartCameraFocus(FocusTarget, camParams.distance, camParams.xAngle, camParams.yAngle, camParams.lifeTime);
		}
		
		public void StartCameraFocus(Transform target, float distance, float xAngle, float yAngle, float life) {
			FocusTarget = target;
			_lifeTime = life;
			_distanceTarget = distance;
			_xAngle = xAngle;
			_yAngle = yAngle;
			_secondSinceStarted = 0;
			OnStarted();
		}

		private static readonly Vector3 _targetOffset = Vector3.up;

		private void OnStarted() {
			// The pose is saved only when no focus was already running, so a chained focus still
			// returns to the pose from before the first one.
			bool wasActive = _activity;
			_activity = true;
			if (enabled == false) {
				enabled = true;
			}
			if (!wasActive) {
				_initialPostion = transform.position;
				_initalRot = transform.rotation;
			}
			// With target rotation identity, both angles 0 and distance 5, q is identity. The rig
			// sits at target + (0, 1, 5) and looks along -z, toward the point one unit above the
			// target.
			Quaternion q = FocusTarget.rotation * Quaternion.Euler (_xAngle, _yAngle, 0);
			transform.rotation = Quaternion.LookRotation (q * Vector3.back);
			transform.position = FocusTarget.position + _targetOffset + q * Vector3.forward * _distanceTarget ;
		}

		private void OnEnded() {
			_activity = false;
			transform.position = _initialPostion;
			transform.rotation = _initalRot;
		}
	}

}
