/*
 * Serves resources from the project's Resources folder through Resources.Load. That call returns
 * the asset at once, so every preload method simply returns a plain ResPrlTask for the path. The
 * New methods return Instantiate copies, while the Load methods return the loaded assets
 * themselves.
 */
using System;
using UnityEngine;
using System.IO;

public class ResCreatorFolder : IResCreator
{
	public ResCreatorFolder()
	{
	}

	public string LoadTextAsset(string resfile)
	{
		// Loaded without a type filter; the cast gives null if the asset is not a TextAsset.
		TextAsset text = Resources.Load( resfile ) as TextAsset;
		return text.text;
	}

	public byte[] LoadBinaryAsset(string resfile)
	{
		TextAsset text = Resources.Load( resfile ) as TextAsset;
		return text.bytes;
	}

	public Texture LoadTexture( string resfile )
	{
		return Resources.Load( resfile, typeof( Texture ) ) as Texture;
	}
	
	public Texture NewTexture( string resfile )
	{
		return GameObject.Instantiate( LoadTexture( resfile ) ) as Texture;
	}
	
	public Material NewMaterial( string resfile )
	{
		return GameObject.Instantiate( Resources.Load( resfile, typeof( Material ) ) ) as Material;
	}
	
	public GameObject NewGameObject( string resfile )
	{
		return GameObject.Instantiate( Resources.Load( resfile ) )as GameObject;
	}
	
	public GameObject NewUIObject( string uiPackPath,string resfile )
	{
		// The UI object is looked up beside its pack: resfile is combined with the directory part
		// of uiPackPath and loaded as an ordinary GameObject.
		resfile = PathUtility.CmbPath( new string[]{ Path.GetDirectoryName(uiPackPath), resfile } );
		return NewGameObject(resfile);
	}
	
	public AudioClip LoadAudioClip( string resfile )
	{
		return Resources.Load( resfile, typeof( AudioClip ) ) as AudioClip;
	}
	
	public AnimationClip NewAnimClip( string resfile )
	{
		// Always returns null for this source.
		return null;
	}
	
	public string LoadLevel( string resfile )
	{
		// Keeps only the text after the last DirChar and loads the level by that name, so the
		// level must be listed in the build settings.
		resfile = resfile.Substring( resfile.LastIndexOf( PathUtility.DirChar )+1 );
		Application.LoadLevel( resfile );
		return resfile;
	}
	
	public ResPrlTask PreloadTextAsset( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadBinaryAsset( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadTexture( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadMaterial( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadGameObject( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadUIPack( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadAudioClip( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadAnimClip( string resfile )
	{
		return new ResPrlTask( resfile );
	}
	
	public ResPrlTask PreloadLevel( string resfile )
	{
		return new ResPrlTask( resfile );
	}
}
