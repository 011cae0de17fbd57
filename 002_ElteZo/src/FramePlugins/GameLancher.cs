/*
 * Starts the app. On Awake it opens a file logger in StoragePath that records Unity error and
 * exception messages, then adds an AssemblyLoader whose callback delivers the app type. If a type
 * arrives and the loader reports no error, that type is added as a component and the launcher
 * removes itself. Otherwise it falls back to the script on the Prefabs/AppScript resource.
 */
namespace FramePlugins
{
using UnityEngine;

public class GameLancher : MonoBehaviour
{
    private AssemblyLoader _assemLoader;
    private GLLogger _logger;

    public GameLancher()
	{
		
	}

    public void Awake()
    {
        _logger = new GLLogger(GameEnvironment.StoragePath + "GameLancherLog.txt");
        Application.logMessageReceived += HandleLogError;

        _assemLoader = this.gameObject.AddComponent<AssemblyLoader>();
        _assemLoader.AssemblyLoadedCb = OnAssemblyLoaded;
    }

    public void OnAssemblyLoaded(System.Type appType)
    {
        if(appType!=null&&string.IsNullOrEmpty(_assemLoader.AssemblyError) )
        {
            this.gameObject.AddComponent(appType);
            Destroy(this);
        }
        else
        {
            Debug.LogError(_assemLoader.AssemblyError);
            LoadAppFromPkg();
        }
    }

    private void LoadAppFromPkg()
    {
        var appObj = Resources.Load("Prefabs/AppScript") as GameObject;
        if (appObj != null)
        {
            // GetComponent<MonoBehaviour> returns one script from the prefab; only its type is
            // used, and a fresh instance of that type is added here.
            var main = appObj.GetComponent<MonoBehaviour>();
            if (main != null)
            {
                this.gameObject.AddComponent(main.GetType());
            }
            Destroy(this);
        }
        else
        {
            Debug.LogError(" load application object error ");
        }
    }

    public void OnDestroy()
    {
        Application.logMessageReceived -= HandleLogError;
        // OnDestroy runs after either Destroy(this) call and unhooks the log handler before
        // shutting the logger down.
        _logger.Shutdown();
        _logger = null;
    }

    void HandleLogError(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            _logger.WriteLog(string.Format("Unity Exception condition={0} \n stackTrace={1}", condition, stackTrace));
        }
        else if (type == LogType.Error)
        {
        _logger.WriteLog(condition);
        }
    }
}
}
