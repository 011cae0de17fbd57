using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ElteZo
{
    /// <summary>
    /// The ISceneLoad service: loads a scene by name asynchronously; Loading stays true until it is
    /// done, then SceneLoadEndHandler is raised.
    /// </summary>
    public class SceneLoader : ServiceBehaviour, ISceneLoad
    {
        public event EventHandler SceneLoadEndHandler;

        private bool _loading;

        public bool Loading
        {
            get { return _loading; }
        }

        protected override IEnumerator BindService()
        {
            Services.AddService<ISceneLoad>(this);
            yield break;
        }

        public void LoadScene(string scene)
        {
            _loading = true;
            StartCoroutine(LoadSceneImpl(scene));
        }

        private IEnumerator LoadSceneImpl(string scene)
        {
            yield return SceneManager.LoadSceneAsync(scene);
            _loading = false;
            if (SceneLoadEndHandler != null)
                SceneLoadEndHandler(this, EventArgs.Empty);
        }
    }
}
