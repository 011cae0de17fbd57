using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 界面组件基类：Init只执行一次，InvalidView标记后在LateUpdate统一调用UpdateView。
	/// </summary>
	public class GBehaviour : MonoBehaviour, IClearInPool
	{
		private bool _isInit = false;
		private bool _isWaitForUpdate = false;

		/// <summary>
		/// 是否等待刷新界面
		/// </summary>
		public bool isWaitForUpdate
		{
			get { return _isWaitForUpdate; }
		}

		protected virtual void Awake()
		{
			CheckInit();
		}

		protected virtual void Start()
		{
		}

		protected virtual void OnEnable()
		{
		}

		protected virtual void OnDisable()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		/// <summary>
		/// A pending view update runs here, once per frame and only while the object is active.
		/// </summary>
		protected virtual void LateUpdate()
		{
			if (_isWaitForUpdate)
			{
				Refresh();
			}
		}

		/// <summary>
		/// 初始化，子类重写时请先调用父类
		/// </summary>
		protected virtual void Init()
		{
		}

		/// <summary>
		/// 更新界面，子类重写
		/// </summary>
		protected virtual void UpdateView()
		{
		}

		/// <summary>
		/// 标记界面需要刷新
		/// </summary>
		public void InvalidView()
		{
			_isWaitForUpdate = true;
		}

		/// <summary>
		/// 立即刷新界面。A component that has not woken yet (inactive object) is initialised first.
		/// </summary>
		public virtual void Refresh()
		{
			CheckInit();
			_isWaitForUpdate = false;
			UpdateView();
		}

		/// <summary>
		/// 清理数据，放回对象池时调用
		/// </summary>
		public virtual void Clear()
		{
		}

		private void CheckInit()
		{
			if (!_isInit)
			{
				_isInit = true;
				Init();
			}
		}
	}
}
