/*
 * Focus controller that slides the rig along the camera's current view line toward a target and
 * back again, leaving rotation untouched. A focus runs through enter, hold and exit phases, all
 * driven by one elapsed-time counter that Update advances. Activity turns false once that counter
 * passes the total of the three times.
 */
using UnityEngine;

namespace ElteZo {
	public class YMCamTargetFocusNoDir : YMCameraController {
			
		private float _enterTime;
		private float _exitTime;
		private float _lifeTime;
		private float _distanceTarget;
		private float _secondSinceStarted;
		public Transform FocusTransform;
		private static readonly Vector3 _targetOffset = Vector3.up;
		
		public Transform FocusTarget { get; set; }
		public override bool Activity {
			get {
				if(_secondSinceStarted > (_lifeTime + _enterTime + _exitTime))
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Set by OnStarted from the rig's position and the child camera's direction; the enter phase
		/// lerps from _initialPostion to _targetPostion.
		/// </summary>
		private Vector3 _initialPostion;
		private Vector3 _initialDir;
		private Vector3 _targetPostion;
		/// <summary>
		/// Where the exit phase ends: the rig's position when a focus started while none was running.
		/// </summary>
		private Vector3 _returnPostion;
		/// <summary>
		/// True from the start of a focus until an exit phase completes. While it is set, a new
		/// focus keeps the existing _returnPostion.
		/// </summary>
		private bool _focusing;
		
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
			if (!enabled || !Activity) {
				return;
			}

			// The counter is advanced inside each phase method, after the phase is chosen. With
			// enter 0.15, life 1 and exit 0.3, the rig is halfway to the target at 0.075 s. It
			// holds from 0.15 s to 1.15 s and is halfway back at 1.3 s.
			if (_secondSinceStarted < _enterTime) {
				UpdateEnterState();
			    return;
			}
			
			if (_secondSinceStarted < _enterTime + _lifeTime) {
				UpdateLifeState();
				return;
			} 
			
			UpdateExitState();
		}

		public void StartCameraFocus(YMCameraParams camParams, Transform target) {
			enabled = false;
			FocusTarget = target;
			_secondSinceStarted = 0;
			StartCameraFocus(FocusTarget, camParams.distance, camParams.enterTime, camParams.exitTime, camParams.lifeTime);
		}
		
		public void StartCameraFocus(Transform target, float distance, float enterTime, float exitTime, float life) {
			FocusTarget = target;
			_enterTime = enterTime;
			_exitTime = exitTime;
			_lifeTime = life;
			_distanceTarget = distance;
			_secondSinceStarted = 0;
			OnStarted();
		}

		private void OnStarted() {
			if (enabled == false) {
				enabled = true;
			}
			if (!_focusing) {
				_returnPostion = transform.position;
			}
			_focusing = true;
			_initialPostion = transform.position;
			_initialDir = -Cam.transform.forward;
			// The target point lies distance units back along the view direction from a point one
			// unit above the target, so the approach keeps the camera's current facing.
			_targetPostion = FocusTarget.position + _targetOffset +  _initialDir * _distanceTarget;
		
		}

		void UpdateEnterState() {
			_secondSinceStarted += Time.deltaTime;
			float t = Mathf.Clamp01 ((_secondSinceStarted) / _enterTime);
			Vector3 pos = Vector3.Lerp (_initialPostion, _targetPostion, t);
			transform.position = pos;
	    }
		
		void UpdateLifeState() {
			_secondSinceStarted += Time.deltaTime;
		}
		
		void UpdateExitState() {
			_secondSinceStarted += Time.deltaTime;
			float t = Mathf.Clamp01 ((_secondSinceStarted - _lifeTime - _enterTime) / _exitTime);
			Vector3 pos = Vector3.Lerp (_targetPostion, _returnPostion, t);
			transform.position = pos;
			if (t >= 1f) {
				_focusing = false;
			}
			
		}
	}
}
