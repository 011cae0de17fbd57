/*
 * Service that loads a scene by name and reports whether a load is currently in progress.
 */
using UnityEngine;
using System;


namespace ElteZo
{
    public interface ISceneLoad : IService
    {
        /// <summary>
        /// 场景加载成功通知
        /// </summary>
        event EventHandler SceneLoadEndHandler;

        void LoadScene(string scene);

        bool Loading
        {
            get;
        }
    }
}
