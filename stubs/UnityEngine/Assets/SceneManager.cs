// Stand-in for UnityEngine.SceneManagement (no Unity here): scenes are engine assets, so their content is not
// loaded; a load happens on the next frame, as in Unity. A Single load destroys every root object that is not
// marked DontDestroyOnLoad and makes the new scene the active one; then sceneLoaded is raised.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        readonly string m_Name;
        internal Scene(string name) { m_Name = name; }
        public string name { get { return m_Name; } }
        public bool isLoaded { get { return m_Name != null; } }
        public bool IsValid() { return m_Name != null; }
        public int rootCount { get { return m_Name != null ? Engine.RootGameObjects().Count : 0; } }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene("");

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_Active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.Post(() => Load(sceneName, mode)); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            SceneLoad op = new SceneLoad();
            Engine.Post(() => { Load(sceneName, mode); op.Finish(); });
            return op;
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            Scene scene = new Scene(sceneName);
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in Engine.RootGameObjects())
                    if (!go.m_DontDestroyOnLoad) Object.DestroyImmediate(go);
                s_Active = scene;
            }
            UnityAction<Scene, LoadSceneMode> handler = sceneLoaded;
            if (handler != null) handler(scene, mode);
        }

        class SceneLoad : AsyncOperation
        {
            internal void Finish() { SetDone(); }
        }
    }
}
