/*
 * Forwards every load and preload request to the IResCreator assigned through ResCreator. Each
 * request first passes through PrePrc, which unifies the path and optionally logs it. A path that
 * is empty after unifying short-circuits to null, or to String.Empty for LoadLevel, and the
 * creator is never touched. The creator therefore has to be set before the first call with a
 * non-empty path.
 */
using UnityEngine;
using System;

public static class ResWrapper
{
	public static IResCreator ResCreator {get{return resCreator;} set{resCreator = value;}}
	public static bool		  EnableLog	  {get{return	 enableLog;} set{	 enableLog = value;}}

	public static String LoadTextAsset(String resfile)
	{
		return PrePrc("LoadTextAsset", ref resfile) ? ResCreator.LoadTextAsset(resfile):null;
	}

	public static Byte[] LoadBinaryAsset(String resfile)
	{
		return PrePrc("LoadBinaryAsset", ref resfile) ? ResCreator.LoadBinaryAsset(resfile):null;
	}

	public static Texture NewTexture(String resfile)
	{
		return PrePrc("NewTexture", ref resfile) ? ResCreator.NewTexture(resfile):null;
	}

	public static Texture LoadTexture(String resfile)
	{
		return PrePrc("LoadTexture", ref resfile) ? ResCreator.LoadTexture(resfile):null;
	}

	public static Material NewMaterial(String resfile)
	{
		return PrePrc("NewMaterial", ref resfile) ? ResCreator.NewMaterial(resfile):null;
	}

	
	public static GameObject NewGameObject(String resfile)
	{
		return PrePrc("NewGameObject", ref resfile) ? ResCreator.NewGameObject(resfile):null;
	}

	public static GameObject NewUIObject(String uiPackFile, String resfile)
	{
		// Only resfile decides whether the call proceeds. uiPackFile is unified but never checked
		// for empty.
		uiPackFile = PathUtility.UnifyPath(uiPackFile);
		return PrePrc("NewUIObject", ref resfile) ? ResCreator.NewUIObject(uiPackFile, resfile):null;
	}

	public static AudioClip LoadAudioClip(String resfile)
	{
		return PrePrc("LoadAudioClip", ref resfile) ? ResCreator.LoadAudioClip(resfile):null;
	}
	
	public static AnimationClip NewAnimClip(String resfile)
	{
		return PrePrc("NewAnimClip", ref resfile) ? ResCreator.NewAnimClip(resfile):null;
	}

	public static String LoadLevel(String resfile)
	{
		// On a rejected path this returns String.Empty rather than null, unlike the other loaders.
		if (PrePrc("LoadLevel", ref resfile))
		{
			return ResCreator.LoadLevel(resfile);
		}
		else
		{
			return String.Empty;
		}
	}

	public static ResPrlTask PreloadTextAsset(String resfile)
	{
		return PrePrc("PreloadTextAsset", ref resfile) ? ResCreator.PreloadTextAsset(resfile):null;
	}

	public static ResPrlTask PreloadBinaryAsset(String resfile)
	{
		return PrePrc("PreloadBinaryAsset", ref resfile) ? ResCreator.PreloadBinaryAsset(resfile):null;
	}
	
	public static ResPrlTask PreloadTexture(String resfile)
	{
		return PrePrc("PreloadTexture", ref resfile) ? ResCreator.PreloadTexture(resfile):null;
	}

	public static ResPrlTask PreloadMaterial(String resfile)
	{
		return PrePrc("PreloadMaterial", ref resfile) ? ResCreator.PreloadMaterial(resfile):null;
	}

	public static ResPrlTask PreloadGameObject(String resfile)
	{
		return PrePrc("PreloadGameObject", ref resfile) ? ResCreator.PreloadGameObject(resfile):null;
	}

	public static ResPrlTask PreloadUIPack(String resfile)
	{
		return PrePrc("PreloadUIPack", ref resfile) ? ResCreator.PreloadUIPack(resfile):null;
	}

	public static ResPrlTask PreloadAudioClip(String resfile)
	{
		return PrePrc("PreloadAudioClip", ref resfile) ? ResCreator.PreloadAudioClip(resfile):null;
	}

	public static ResPrlTask PreloadAnimClip(String resfile)
	{
		return PrePrc("PreloadAnimClip",	ref resfile) ? ResCreator.PreloadAnimClip(resfile):null;
	}

	public static ResPrlTask PreloadLevel(String resfile)
	{
		return PrePrc("PreloadLevel",	ref resfile) ? ResCreator.PreloadLevel(resfile):null;
	}

	/// <summary>
	/// Writes the unified path back through ref, so callers forward the normalized form, not the
	/// caller's original string.
	/// </summary>
	private static bool PrePrc(String func, ref String resfile)
	{
		resfile = PathUtility.UnifyPath(resfile);
		
		// The emptiness check runs after unifying, so a path that unifies to empty is rejected
		// even if the input was not empty.
		if (resfile == String.Empty)
		{
			return false;
		}
		
		if (EnableLog)
		{
			// The log line is prefixed with the wrapper method name, for example "NewTexture: "
			// followed by the unified path.
			Debug.Log(func + ": " + resfile);
		}

		return true;
	}

	private static IResCreator resCreator;
	private static bool		   enableLog;
};
