/*
 * Wraps one reference-counted WWW request for an asset bundle; nothing is fetched until Start is
 * called. Until then the status properties report not done, zero progress, an empty error and no
 * bundle. Start does nothing on repeat calls, and it uses the cached, versioned download only when
 * caching was requested and Unity's cache is enabled.
 */
using System;
using UnityEngine;

public class AssetLoader : RefCountClass
{
	string mUrl;
	int mVersion;
	bool mUseCaching;
	
	WWW mWWW;

	public AssetLoader (string url)
	{
		mUrl = url;
	}

	public AssetLoader (string url, int version, bool useCaching)
	{
		mUrl = url;
		mVersion = version;
		mUseCaching = useCaching;
	}
	
	public string Url
	{
		get { return mUrl; }
	}
	
	public bool Started
	{
		get { return (mWWW != null); }
	}

	public bool IsDone
	{
		get { return (mWWW != null) ? mWWW.isDone : false; }
	}

	public bool Success
	{
		get { return IsDone ? mWWW.assetBundle != null : false; }
	}

	public float Progress
	{
		get { return (mWWW != null) ? mWWW.progress : 0f; }
	}
	
	public string Error
	{
		get { return (mWWW != null) ? mWWW.error : string.Empty; }
	}

	public AssetBundle AssetBundle
	{
		get { return ( mWWW != null ) ? mWWW.assetBundle : null; }
	}
	
	public void Destroy()
	{
		// Unload(false) frees the bundle's data but keeps objects already loaded from it; a
		// request that is unfinished or failed is left untouched.
		if (mWWW != null && mWWW.isDone)
		{
			if (mWWW.error == null || mWWW.error == string.Empty)
			{
				AssetBundle bundle = mWWW.assetBundle;
				// true : unload all loaded data
				if (bundle != null)
					bundle.Unload(false);
			}
		}
	}
	
	public void Start()
	{
		if (mWWW == null)
		{
            if (Caching.enabled && mUseCaching)
			    mWWW = WWW.LoadFromCacheOrDownload (mUrl, mVersion);
            else
                mWWW = new WWW(mUrl);
		}
	}
}
