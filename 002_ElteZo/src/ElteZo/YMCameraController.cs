/*
 * Default rig controller: it caches its child Camera on Awake and always reports itself active, so
 * it never ends on its own.
 */
using UnityEngine;

namespace ElteZo {
	public class YMCameraController : QuaveTor {
		private Camera _cam;
		public Camera Cam { get { return _cam; } }

		public YMCameraParams cameraCtrlParams;

		public virtual bool Activity
		{
			get
			{
				return true;
			}
		}
		protected override void Awake()
		{
			base.Awake();
			_cam = GetComponentInChildren<Camera>();
		}
	}
}
