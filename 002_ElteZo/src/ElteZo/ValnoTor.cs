/*
 * Service that owns the controller driving the scene camera rig and switches between a default
 * controller and timed focus controllers. InitSceneCamera must run first: it records the rig,
 * which is the parent of the first child camera, and GetCameraController searches and extends that
 * rig. A focus call disables the current controller, starts a focus component and raises the enter
 * event. LateUpdate notices when that controller stops reporting activity, raises the exit event
 * and falls back to the plain YMCameraController.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ElteZo.Item;

namespace ElteZo { 

	public class ValnoTor : ServiceBehaviour,  IService {
		private YMCameraController _currentCamCtrl;
		private Camera _uiCamera;
		private Transform _camCtrlTrans;
		
		private System.Action _camMovingEvt;

		public event System.Action CamEnterMovingEvt {
			add { _camMovingEvt += value; }
			remove { _camMovingEvt -= value; }
		}


		private System.Action _camMovingEixtEvt;
		public event System.Action CamExitMovingEvt {
			add { _camMovingEixtEvt += value; }
			remove { _camMovingEixtEvt -= value; }
		}

		private Coroutine _delayCoro;

		public YMCameraController CameraController {
			get {
				return _currentCamCtrl;
			}
		}
		public Camera UICamera
		{
			get { return _uiCamera; }
			set { _uiCamera = value; }
		}

		/// <summary>
		/// GetComponents&lt;T&gt; also returns subclasses of T, so the exact type check keeps a
		/// focus controller from being taken as the plain YMCameraController. The last exact match
		/// wins, and one is added when none exists. Returns null before InitSceneCamera sets the
		/// rig.
		/// </summary>
		private T GetCameraController<T>() where T:YMCameraController {
			T ret = null;
			if (_camCtrlTrans != null) {
				T[] behaivours = _camCtrlTrans.GetComponents<T>();
				for (int i = 0; i < behaivours.Length; i++) {
					if (behaivours[i].GetType() == typeof(T)) {
						ret = behaivours[i];
					}
				}
				
				if (ret == null) {
					ret = _camCtrlTrans.gameObject.AddComponent<T>();
				}
			}
			return ret;
		}

		protected override void Awake () {
			base.Awake ();
			
		}

		public void LateUpdate() {
			// The plain YMCameraController always reports activity, so this switch happens only
			// when a focus controller finishes.
			if (_currentCamCtrl != null && ! _currentCamCtrl.Activity) {
				_currentCamCtrl.enabled = false;
				
				if (_camMovingEixtEvt != null) {
					_camMovingEixtEvt();
				}
				
				_currentCamCtrl = GetCameraController<YMCameraController>();
				if (_currentCamCtrl != null) {
					_currentCamCtrl.enabled = true;
				}
			}
		}
			
		protected override IEnumerator BindService(){
			Services.AddService<ValnoTor>(this);

            yield break;
		}

		/*
		 * scene camera 
		 * */
		public void InitSceneCamera(GameObject camParent) {
			Camera cam = camParent.GetComponentInChildren<Camera> ();
			_uiCamera = cam;
			_camCtrlTrans = cam.transform.parent;
			Diagnostic.Assert (cam != null, "can not find scene camera");
			_currentCamCtrl = cam.transform.parent.gameObject.GetComponent<YMCameraController> ();
			if (_currentCamCtrl == null) {
				_currentCamCtrl = cam.transform.parent.gameObject.AddComponent<YMCameraController> ();
			}
			
			
			PopManager popMgr = SystemManager.GetInstance ().PopManager;
			if (popMgr.blur != null) {
				popMgr.blur.targetCameraObj = cam.gameObject;
			}

			PopManager popStageMgr = ((BaseStage)SystemManager.GetInstance ().GetStage ()).PopMgr;
			if (popStageMgr.blur != null) {
				popStageMgr.blur.targetCameraObj = cam.gameObject;
			}
		}

		public void CameraFocusTarget(Transform target, float distance) {
			if (_currentCamCtrl != null) {
				_currentCamCtrl.enabled = false;
			}

			YMCamTargetFocusNoDir camCtrl = GetCameraController<YMCamTargetFocusNoDir>();
			// The arguments are the enter, exit and life times. The rig moves in over 0.15 s,
			// holds for 1 s and returns over 0.3 s, and LateUpdate switches back after 1.45 s.
			camCtrl.StartCameraFocus(target, distance, 0.15f, 0.3f, 1f);
			_currentCamCtrl = camCtrl;
			camCtrl.enabled = true;

			if (_camMovingEvt != null) {
				_camMovingEvt();
			}
			
		}

		public void CameraFocusTarget(YMCameraParams camParams,  Transform target) {
			if ((_currentCamCtrl != null && ReferenceEquals(_currentCamCtrl, null) && _currentCamCtrl.Activity)
				|| (_delayCoro != null && (! _delayCoro.IsFinished)))

			{
				Diagnostic.Error ("has camera controller acitivty");
				return;
			}

			// The move begins after camParams.delay seconds, and further calls are refused by the
			// check above while that wait is pending.
			_delayCoro = UnityCoroutine.StartCoroutine(this, DlayFocusTarget(camParams, target), null);
			

		}

		private void DoCameraFocusTarget(YMCameraParams camParams, Transform target) {
			if (_currentCamCtrl != null) {
				_currentCamCtrl.enabled = false;
			}

			YMCameraController camCtrl = null;
			// For any other controller type camCtrl stays null, so no focus starts, the current
			// controller becomes null and the enter event still fires.
			switch (camParams.camCtrl) {
				case ECameraCtrlType.ECam_Focus:
				{
					YMCameraTargetFocus camFocusCtrl = GetCameraController<YMCameraTargetFocus>();
					camFocusCtrl.StartCameraFocus(camParams, target);
					camCtrl = camFocusCtrl;
				}
					break;

				case ECameraCtrlType.ECam_FocusNoDir:
				{
					YMCamTargetFocusNoDir camFocusCtrl = GetCameraController<YMCamTargetFocusNoDir>();
					camFocusCtrl.StartCameraFocus(camParams, target);
					camCtrl = camFocusCtrl;
				}
					break;
			}
			
			_currentCamCtrl = camCtrl;
			if (_camMovingEvt != null) {
				_camMovingEvt();
			}
		}

		private IEnumerator DlayFocusTarget(YMCameraParams camParams, Transform target) {
			yield return Coroutine.WaitForSeconds(camParams.delay);
			
			DoCameraFocusTarget(camParams, target);
			
		}


	}
}
