/*
 * Lazy singleton registry of WaitService objects. AddService subscribes CheckAllState to each
 * service's FinishedCallback, so every service that turns done triggers a check of the whole list.
 * AllFinishedCallback fires when every entry is non-null and done. Adding does not start a
 * service: StartAll, StopAll and Clear drive them.
 */
using System.Collections.Generic;

namespace ElteZo
{
	public class WaitServiceManager
	{
		private static WaitServiceManager _instance;
		private List<WaitService> _serviceList = new List<WaitService>();
		public System.Action AllFinishedCallback;

		private WaitServiceManager(){}

		public static WaitServiceManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new WaitServiceManager();
				}
				return _instance;
			}
		}

		public bool IsAllFinished
		{
			//全部服务都不为null且已完成时返回true,否则false
			get
			{
				// TrueForAll is true on an empty list.
				return _serviceList.TrueForAll(o =>
				{
					return o != null && o.IsDone;
				});
			}
		}

		public void StartAll()
		{
			for (int i = 0; i < _serviceList.Count; i++)
			{
				if (_serviceList[i] != null)
				{
					//启动
					_serviceList[i].Start();
				}
			}
		}

		public void StopAll()
		{
			for (int i = 0; i < _serviceList.Count; i++)
			{
				if (_serviceList[i] != null)
				{
					//停止
					_serviceList[i].Stop();
				}
			}
		}

		public WaitService GetService<T>() where T : WaitService
		{
			for (int i = 0; i < _serviceList.Count; i++)
			{
				if (_serviceList[i] != null)
				{
					// Only an exact type match counts: a subclass of T is not found. The first
					// match in insertion order is returned.
					if (typeof(T).Equals(_serviceList[i].GetType()))
					{
						return _serviceList[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 是否包含该服务
		/// </summary>
		/// <param name="service"></param>
		/// <returns></returns>
		public bool ContainsService(WaitService service)
		{
			return _serviceList.Contains(service);
		}

		/// <summary>
		/// 添加一个服务(不启动)
		/// </summary>
		/// <param name="service"></param>
		/// <returns></returns>
		public bool AddService(WaitService service)
		{
			//ps.注意服务集合状态的变化

			//添加 并监听
			if (service != null && !_serviceList.Contains(service))
			{
				//监听服务的回调
				if (service.FinishedCallback == null)
				{
					// Null and already-listed services are rejected above, so CheckAllState is
					// subscribed once per added service.
					service.FinishedCallback = CheckAllState;
				}
				else
				{
					service.FinishedCallback += CheckAllState;
				}
				//添加到列表中
				_serviceList.Add(service);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 当有服务完成时,检查服务集合是否已转换为完成状态
		/// </summary>
		public void CheckAllState()
		{
			if (IsAllFinished && AllFinishedCallback != null)
			{
				AllFinishedCallback();
			}
		}

		/// <summary>
		/// 删除一个服务
		/// </summary>
		/// <param name="service"></param>
		/// <returns></returns>
		public bool RemoveService(WaitService service)
		{
			// Removal leaves CheckAllState subscribed on the service.
			return _serviceList.Remove(service);
		}

		/// <summary>
		/// 停止并移除服务
		/// </summary>
		/// <param name="service"></param>
		/// <returns></returns>
		public bool StopAndRemoveService(WaitService service)
		{
			if (service != null)
			{
				service.Stop();
				return RemoveService(service);
			}
			return false;
		}

		/// <summary>
		/// 清空所有服务
		/// </summary>
		public void Clear()
		{
			// Services are stopped before the list is emptied; StopAll skips null entries.
			StopAll();
			_serviceList.Clear();
		}
	}
}
