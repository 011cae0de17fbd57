/*
 * Defines the ordered stage steps and the contract for a transition screen. The screen is
 * initialized through an enumerator, shown, hidden, and told each stage step in turn.
 */
using System.Collections;
using UnityEngine;

namespace ElteZo
{
    public enum STAGE_STEP
    {
        STAGE_STEP_INIT,
        STAGE_STEP_START,        // 开始
        STAGE_STEP_LOAD_SCENE,   // 切换场景
        STAGE_STEP_LOAD_CONTENT, // 加载内容
        STAGE_STEP_END,   // 结束
        STAGE_STEP_HIDE   // 隐藏内容，开始退出，切换到下一个业务
    }

    /// <summary>
    /// Handler type for the transition's EventRaise event; it receives the stage step.
    /// </summary>
    public delegate void TransitionHandler(STAGE_STEP step);

    public interface ITransition
    {
        bool IsPrepared { get; set; }
        bool Loaded { get; set; }
        bool Enable { get; set; }
        string txtContent { get; set; }
        bool OnlyNeedRealyTime { get; set; }
        float ShowAnimTime { get; }

        event TransitionHandler EventRaise;

        /// <summary>
        /// Returns an IEnumerator, so the initialization can be run as a Unity coroutine.
        /// </summary>
        IEnumerator Initialize();
        void Show();
        void Hide();

        void NotifyStageStep(STAGE_STEP step);
    }


}
