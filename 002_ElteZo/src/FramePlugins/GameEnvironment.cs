/*
 * Builds and caches the writable folder layout under Application.persistentDataPath: a game root,
 * an asset root inside it, an app-named storage and log folder, and an assembly folder under the
 * asset root. Each static getter builds its path from the one above it and caches the result in a
 * static field on first use. The folder getters also create the directory if it is missing. Folder
 * names are read from instance fields of a lazily created singleton, so changing one affects only
 * paths not yet cached. ResetStorePath clears the game, asset, storage and log caches so they are
 * rebuilt on next access.
 */
namespace FramePlugins
{
using System;
using System.IO;
using UnityEngine;

public class GameEnvironment{
	public static GameEnvironment Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameEnvironment();
			}
			return instance;
		}
	}

	static GameEnvironment instance = null;
	static String outGamePath;

	public String gameRootFolder = "Game/";
	public static String OutGamePath
	{
		get
		{
			if (String.IsNullOrEmpty(outGamePath))
			{
				outGamePath = Application.persistentDataPath + "/";
				outGamePath += Instance.gameRootFolder;
				if (!Directory.Exists(outGamePath))
				{
					Directory.CreateDirectory(outGamePath);
					Debug.Log("Directory create:" + outGamePath);
				}
			}
			return outGamePath;
		}
	}

	static String assetRootPath = "";
	public String assetRootFolder = "Assets/";
	public static String AssetRootPath
	{
		get
		{
			if (String.IsNullOrEmpty(assetRootPath))
			{
				// Because this path is built on OutGamePath, resolving it also creates the game
				// root folder.
				assetRootPath = OutGamePath + Instance.assetRootFolder;
			}
			if (!Directory.Exists(assetRootPath))
			{
				Directory.CreateDirectory(assetRootPath);
				Debug.Log("Directory create:" + assetRootPath);
			}
			return assetRootPath;
		}
	}
	
	public String AssetCfgAllFile = "AssetCfgAll.manifest";

	public String AssetCfgAutoDLFile = "AssetCfgAutoDL.manifest";

	public String AssetCfgURTFile = "AssetCfgURT.manifest";

	static String storagePath = null;
	public static String StoragePath
	{
		get
		{
			if (String.IsNullOrEmpty(storagePath))
			{
				// StoragePath and LogPath resolve to the same folder,
				// persistentDataPath/Game/<AppName>/.
				storagePath = OutGamePath + ElteZo.FrameConfig.Instance.AppName() + "/";
			}
			if (!Directory.Exists(storagePath))
			{
				Directory.CreateDirectory(storagePath);
				Debug.Log("Directory create:" + storagePath);
			}
			return storagePath;
		}
	}
	static String logPath = null;
	public static String LogPath
	{
		get
		{
			if (String.IsNullOrEmpty(logPath))
			{
				logPath = OutGamePath + ElteZo.FrameConfig.Instance.AppName() + "/";
			}
			if (!Directory.Exists(logPath))
			{
				Directory.CreateDirectory(logPath);
				Debug.Log("Directory create:" + logPath);
			}
			return logPath;
		}
	}

	public static String AssetConfigPath
	{
		get
		{
			// This path is not cached and is rebuilt on every read, for example
			// persistentDataPath/Game/Assets/AssetBundles/<platform folder>/AssetCfgAll.manifest.
			return AssetRootPath + "AssetBundles/" + ElteZo.BaseLoader.GetPlatformFolderForAssetBundles() + "/" + Instance.AssetCfgAllFile;
		}
	}

	public String assemblyFolder = "AssemblyFolder/";
	static String _assemblyFolder;
	public static string AssemblyFolder
	{
		get
		{
			if (string.IsNullOrEmpty(_assemblyFolder))
			{
				_assemblyFolder = AssetRootPath + Instance.assemblyFolder;
			}
			if (!Directory.Exists(_assemblyFolder))
			{
				Directory.CreateDirectory(_assemblyFolder);
			}
			return _assemblyFolder;
		}
	}
	public String assemblyFile = "AssemblyFile";
	public static string AssemblyPath
	{
		get
		{
			return AssemblyFolder + Instance.assemblyFile;
		}
	}

	public static void ResetStorePath()
	{
		outGamePath = null;
		assetRootPath = null;
		storagePath = null;
		logPath = null;
	}
}

}
