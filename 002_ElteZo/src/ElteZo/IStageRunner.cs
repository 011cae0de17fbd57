namespace ElteZo
{
    public interface IStageRunner : IService
    {
		/// <summary>
		/// Stage创建阶段进度变化事件。
		/// </summary>
		event System.EventHandler<CreateStageProgressChangeEventArgs> CreateStageProgressChange;

		/// <summary>
		/// 状态变化通知。
		/// </summary>
		event System.EventHandler<StageChangeEventArgs> StageChange;

		/// <summary>
		/// 取得当前状态。
		/// </summary>
		/// <returns>The stage.</returns>
		IStage CurrentStage
        {
			get;
		}

		/// <summary>
		/// 切换状态机到指定状态。
		/// </summary>
		/// <param name="stageType">Stage type.</param>
		void ShowStage(System.Type stageType, string sceneName, bool isloadScene, System.Action<IStage> addStageCallBack);

		/// <summary>
		/// Releases the current game stage.
		/// </summary>
		void ReleaseGameStage();

	}
}
