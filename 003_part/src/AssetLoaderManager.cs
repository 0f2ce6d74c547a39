/*
 * Keeps one shared AssetLoader per resolved URL and schedules their downloads. CreateLoader either
 * reuses an existing loader and adds a reference, or queues a new one as pending. Update, run each
 * frame, moves finished requests out of the started list and starts pending ones up to
 * MaxSimaltaneousTasks; ReleaseLoader drops a loader once its count reaches zero. Initialize must
 * run first: it sets defaults, picks the base path, sets up object processors and registers the
 * console commands.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class AssetLoaderManager
{
    public AssetLoaderManager()
	{
	}
	
	/// <summary>
	/// Maps each normalized loading URL to its node in exactly one of the three lists below, so
	/// release can unlink a loader without knowing its stage.
	/// </summary>
	static Dictionary<string,LinkedListNode<AssetLoader>> sLoaders = new Dictionary<string, LinkedListNode<AssetLoader>>();
	static LinkedList<AssetLoader> sPendingLoaders  = new LinkedList<AssetLoader> ();
	static LinkedList<AssetLoader> sStartedLoaders  = new LinkedList<AssetLoader> ();
	static LinkedList<AssetLoader> sFinishedLoaders = new LinkedList<AssetLoader> ();

    static ObjectProcessorManagerBase sObjectProcessorManager = new ObjectLoadProcessorManager();

	static bool sEnableCache = false;
	static bool sEnableHashFileName = false;
	static string sBasePath = "file://" + Application.dataPath + "/../WebPlayerAssetBundle/";
	static AssetConfig sAssetConfig = null;
	
	public static ObjectProcessorManagerBase ObjectProcessorManager
    {
        get { return sObjectProcessorManager; }
    }

	public static uint MaxSimaltaneousTasks { get; set; }

	public static bool Pause { get; set; }

	public static bool DebugMode { get; set; }
	
	public static bool EnableCache
	{
		get { return sEnableCache; }
		// Both flags follow this one setting, so turning caching on also makes CreateLoader
		// replace file names with their hashes.
		set { sEnableCache = sEnableHashFileName = value; }
	}
	
	static bool mInitialized = false;
	public static void Initialize()
	{
        if (mInitialized)
            return;

		MaxSimaltaneousTasks = 10;
		Pause = false;
		DebugMode = true;

		if (Application.isEditor)
		{
			EnableCache = false;
			sBasePath = "file://" + Application.dataPath + "/../AssetBundle/";
		}
		else
		{
			EnableCache = true;
            sBasePath = "file://" + Application.dataPath + "/../WebPlayerAssetBundle/";
            // In a player build the Unity cache is emptied on the first initialization, so cached
            // bundles from earlier runs are discarded.
            Caching.CleanCache();
        } 

        ObjectProcessorCreationContex tmp = new ObjectProcessorCreationContex();
        tmp.Initialize();
        AssetLoaderManager.ObjectProcessorManager.Initialize(tmp);

		DebugConsole.RegisterCommand (new Command_ToggleShowLoadingState ()); 
		DebugConsole.RegisterCommand (new Command_SetMaxSyncLoadingTasks ()); 
		DebugConsole.RegisterCommand (new Command_PauseLoadingTask ()); 
		DebugConsole.RegisterCommand (new Command_ResumeLoadingTask ()); 
		DebugConsole.RegisterCommand (new Command_CleanCache ()); 
		DebugConsole.RegisterCommand (new Command_IsVersionCached ()); 

        mInitialized = true;
    }
    
    /// <summary>
    /// Example: "\\UI\\Main.AssetBundle/" becomes "ui/main.assetbundle": lowercased, backslashes
    /// turned to slashes, and leading and trailing slashes removed.
    /// </summary>
    public static string NormalizePath(string path)
    {
		string name = path.ToLower ();
		name = name.Replace ('\\', '/');
		name = name.Trim (new char[] { '/' });
		return name;
    }
    
    /// <summary>
    /// hash of the normalized path without extension, followed by the extension
    /// format : 00000000.extension
    /// </summary>
    public static string GetHashFileName(string fileName)
    {
        fileName = NormalizePath(fileName);
        // Example: "UI/Main.assetbundle" gives "ui/main", whose string hash is written as eight
        // hex digits followed by ".assetbundle"; a name with no folder hashes just "main".
        string name = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
        name = NormalizePath(name);
        name = string.Format("{0:X8}", name.GetHashCode()) + Path.GetExtension(fileName);
        return name;
    }
	
	public static void SetProductBasePath( string domainName, string path )  
	{
		sBasePath = System.IO.Path.Combine (domainName, path).ToLower ();
		Debug.Log ("Base URL is set to " + sBasePath);
	}
	
	public static void SetAssetConfig( AssetConfig assetConfig )
	{
		sAssetConfig = assetConfig;
	}
	
	public static AssetLoader CreateLoader(string url)
	{
        return CreateLoader(url, false);
	}

    public static AssetLoader CreateLoader(string url, bool useCaching)
    {
		Debug.Assert (mInitialized, "Initialized");
		int version = 0;
		// An untracked name keeps version 0 and only logs a warning.
		if (useCaching && sAssetConfig != null)
		{			
			string assetName = NormalizePath(url);
			if (sAssetConfig.GetAssetVersion( assetName, out version ) == false)
			    Debug.LogWarning( "File version untracked : " + url );
		}
		return CreateLoader( url, useCaching, version );
    }    
    
    public static AssetLoader CreateLoader(string url, bool useCaching, int version)
    {
        // The whole URL, including the scheme and base path, is lowercased by NormalizePath, and
        // the result becomes the registry key.
        string loadingUrl = NormalizePath(Path.Combine(sBasePath, 
                                            sEnableHashFileName ? GetHashFileName(url) : url));

		if (sLoaders.ContainsKey(loadingUrl))
		{
			// An existing loader gets one more reference and is returned as is; the caching flag
			// and version passed here are ignored.
			AssetLoader loader = sLoaders[loadingUrl].Value;
			loader.AddRef();
			return loader;
		}
		
		// Caching is turned off for this loader when it is disabled either in this manager or in
		// Unity, so the loader then issues a plain request.
		if (EnableCache == false
            || Caching.enabled == false)
			useCaching = false;
		
		AssetLoader newLoader = new AssetLoader (loadingUrl, version, useCaching);
		newLoader.AddRef();
		sLoaders.Add (loadingUrl, sPendingLoaders.AddLast (newLoader));
		
		return newLoader;
    }
	
	public static void ReleaseLoader(ref AssetLoader loader)
	{
		if (loader == null)
			return;
		
		loader.ReleaseRef();
		// Only the last release removes the registry entry. It then unlinks the node from
		// whichever list holds it and destroys the loader.
		if (loader.RefCount == 0)
		{
			Debug.Assert ( sLoaders.ContainsKey( loader.Url), "Must exist");
			LinkedListNode<AssetLoader> refNode = sLoaders[loader.Url];
			sLoaders.Remove(loader.Url);
			
			refNode.List.Remove (refNode);
			refNode.Value.Destroy ();
		}
		
		loader = null;
	}
	
	public static void Update()
	{
		// The next node is saved first, because moving a node to another list changes its Next
		// link.
		LinkedListNode<AssetLoader> node = sStartedLoaders.First;
		LinkedListNode<AssetLoader> nextNext;
		while (node != null)
		{
			nextNext = node.Next;
			if (node.Value.IsDone)
			{
				sStartedLoaders.Remove(node);
				sFinishedLoaders.AddLast(node);
			}
			node = nextNext;
		}
		
		if (Pause == false)
		{
			node = sPendingLoaders.First;
			LinkedListNode<AssetLoader> nn;
			// Finished loaders do not count toward the limit. Example: with a limit of 10, 8
			// started and 5 pending, 2 start this frame and 3 wait. While paused, nothing new
			// starts, but finished loaders are still moved.
			while (sStartedLoaders.Count < MaxSimaltaneousTasks && node != null)
			{
				nn = node.Next;
				node.Value.Start();
				sPendingLoaders.Remove (node);
				sStartedLoaders.AddLast(node);
				node = nn;
			}
		}
	}
	
	public static void OnGUI()
	{		
		if (DebugMode == false)
			return;
		
		GUILayoutOption go = GUILayout.Width (Screen.width);
		// Cache sizes are in bytes and are divided by 1024 twice to show megabytes; Total is
		// occupied plus free space.
		string msg = string.Format( "Caching({0}), Ready({1}), Expiration({2}), Total({5:F2}MB), Used({3:F2}MB), Free({4:F2}MB)"
		                           , Caching.enabled
		                           , Caching.ready 
		                           , Caching.expirationDelay
		                           , Caching.spaceOccupied / 1024f / 1024f
			                   	   , Caching.spaceFree / 1024f / 1024f
			                   	   , (Caching.spaceOccupied + Caching.spaceFree) / 1024f / 1024f
		                           );
		
		GUILayout.Label(msg, go);
		msg = string.Format( "State({0}), Total({1}), Pending({2}), Started({3}), Finished({4})"
		                   , Pause ? "pause" : "running"
		                   , sLoaders.Count 
		                   , sPendingLoaders.Count
		                   , sStartedLoaders.Count
		                   , sFinishedLoaders.Count);
		GUILayout.Label(msg, go);
		
		foreach (AssetLoader Loader in sStartedLoaders)
		{
			// Progress runs from 0 to 1, so 0.42 is shown as 42%.
			GUILayout.Label(string.Format("{0}({1}%)", 
			                              Loader.Url,
			                              (Loader.Progress *100f))); 
		}
	}
}
