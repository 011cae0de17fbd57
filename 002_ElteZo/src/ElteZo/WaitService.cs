using System;

namespace ElteZo
{
	/// <summary>
	/// 等待一个服务完成的抽象类
	/// </summary>
	public abstract class WaitService
	{
		private bool _isDone;
		public System.Action FinishedCallback;

		public bool IsDone
		{
			get{return _isDone;}
			// FinishedCallback fires only on the change from false to true. Setting true again, or
			// resetting to false, is silent.
			protected set
			{
				//状态发生变化时回调
				if (!_isDone && value == true)
				{
					_isDone = value;
					//回调服务完成
					if (FinishedCallback != null)
					{
						FinishedCallback();
					}
				}
                else//保险起见 都赋一下值
                {
					_isDone = value;
                }
			}
		}

		/// <summary>
		/// 等待条件开始检测并等待结果
		/// </summary>
		public abstract void Start();

		/// <summary>
		/// 停止等待,取消
		/// </summary>
		public abstract void Stop();
	}
}
