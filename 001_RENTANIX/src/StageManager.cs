using System.Collections; using System.Collections.Generic; using UnityEngine;
namespace RENTANIX {
	/// <summary>
	/// 状态管理器.
	/// </summary>
	public class StageManager : MonoSingleton<StageManager> {

		/// <summary>
		/// 状态改变的箭筒，参数参数为当前状态的id和旧的状态id.
		/// </summary>
		public UEvent<int, int> onStageChanged = new UEvent<int, int>();

		/// <summary>
		/// 获取当前状态ID.
		/// </summary>
		/// <value>当前状态ID.</value>
		public int currentStage {
			get { return _currentStage; }
			private set { _currentStage = value; }
		}

		/// <summary>
		/// -1 means no stage yet, so the first ChangeStage reports -1 as the old stage.
		/// </summary>
		private int _currentStage = -1;

		/// <summary>
		/// 切换状态.
		/// </summary>
		/// <param name="id">状态ID.</param>
		public void ChangeStage(int id) {
			// Changing to the current stage raises no event.
			if (_currentStage == id) return;
			int preStage = _currentStage;
			_currentStage = id;
			// The new value is stored before listeners run, so currentStage already reads the new
			// stage inside the handlers.
			onStageChanged.Invoke(_currentStage, preStage);
		}
	}
}
