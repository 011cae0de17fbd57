using System.Collections;


namespace ElteZo
{
    /// <summary>
    /// Phases of a stage change: begun, ending, ended.
    /// </summary>
    public enum FiniteStateChangeAction
    {
        Begun,
        Ending,
        Ended
    };

    public interface IStage : IServiceContainer
    {
        /// <summary>
        /// True once the stage's resources have been loaded.
        /// </summary>
        bool Stage_Loaded { get; }

        void BindLuaType(string luaType);

        void Initialize();

        /// <summary>
        /// 进入状态机
        /// </summary>
        void Enter();

        /// <summary>
        /// 离开状态机
        /// </summary>

        void Leave();

        /// <summary>
        /// 加载Stage资源，加载完成后开始场景加载
        /// </summary>
        IEnumerator LoadStage();

        /// <summary>
        /// 场景加载时设置stage使用的事件监听
        /// </summary>
        /// <param name="enable"></param>
        void setEventEnable(bool enable);

        /// <summary>
        /// 释放Stage
        /// </summary>
        void Release();

        /// <summary>
        /// Time to wait before the stage's resources are unloaded.
        /// </summary>
        float UnloadDelay { get; }
    }
}
