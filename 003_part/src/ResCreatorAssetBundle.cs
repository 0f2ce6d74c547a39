/*
 * Serves resources from downloaded asset bundles by wrapping each request in a creator for its
 * asset type. The load and new methods build a creator for the path and use its object only if the
 * creator already reports the Finisned state. Otherwise they log that the path was not downloaded
 * and return null, an empty string or just the level name. The preload methods give the same kind
 * of creator to a ResPrlTaskAB, so a caller can track the download first.
 */
using System;
using UnityEngine;

public class ResCreatorAssetBundle : IResCreator
{
	public ResCreatorAssetBundle()
	{
	}

	public string LoadTextAsset(string resfile)
	{
		TextCreator creator = new TextCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return creator.Asset.Object.text;
		}
		Debug.LogError( "\"" + resfile + "\" not downloaded." );
		return string.Empty;
	}

	public byte[] LoadBinaryAsset(string resfile)
	{
		// Binary loads also go through TextCreator and return that TextAsset's raw bytes.
		TextCreator creator = new TextCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return creator.Asset.Object.bytes;
		}
		Debug.LogError( "\"" + resfile + "\" not downloaded." );
		return null;
	}

	public Texture LoadTexture( string resfile )
	{
		TexCreator creator = new TexCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return creator.Asset.Object;
		}
		Debug.LogError( "\"" + resfile + "\" not downloaded." );
		return null;
	}

	public Texture NewTexture( string resfile )
	{
		// LoadTexture has already logged a missing texture, so null is returned with no second
		// message; a texture that was found is copied with Instantiate.
		Texture obj = LoadTexture( resfile );
		if ( obj == null ) {
			return null;
		}
		return GameObject.Instantiate( obj ) as Texture;
	}

	public Material NewMaterial( string resfile )
	{
		MaterialCreator creator = new MaterialCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return GameObject.Instantiate( creator.Asset.Object ) as Material;
		}
		Debug.LogError( "\"" + resfile + "\" not downloaded." );
		return null;
	}

	public GameObject NewGameObject( string resfile )
	{
		GameObjectCreator creator = new GameObjectCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			// The asset object is returned as it is, without the Instantiate copy that NewMaterial
			// and NewAnimClip make.
			return creator.Asset.Object;
		}
		Debug.LogError( "\"" + resfile + "\" not downloaded." );
		return null;
	}

	public GameObject NewUIObject( string uiPackPath,string resfile )
	{
		// The creator is keyed by the pack path; the unified resfile is then looked up inside the
		// loaded pack with LoadGUI.
		GUICreator creator = new GUICreator( uiPackPath );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return creator.LoadGUI( PathUtility.UnifyPath( resfile) ).Object;
		}
		Debug.LogError( "\"" + uiPackPath + "\" not downloaded." );
		return null;
	}
	
	public AudioClip LoadAudioClip( string resfile )
	{
		AudioClipCreator creator = new AudioClipCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return creator.Asset.Object;
		}
		// Missing audio and animation clips are logged with Debug.Log, not Debug.LogError.
		Debug.Log( "\"" + resfile + "\" not downloaded." );
		return null;
	}
	
	public AnimationClip NewAnimClip( string resfile )
	{
		AnimClipCreator creator = new AnimClipCreator( resfile );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			return GameObject.Instantiate( creator.Asset.Object ) as AnimationClip;
		}
		Debug.Log( "\"" + resfile + "\" not downloaded." );
		return null;
	}
	
	public string LoadLevel( string resfile )
	{
		// The level name is the text after the last DirChar. If the path has no DirChar,
		// LastIndexOf gives -1, the start index becomes 0 and the whole path is used.
		string levelName = resfile.Substring( resfile.LastIndexOf( PathUtility.DirChar )+1 );
		MainLevelCreator creator = new MainLevelCreator( resfile,levelName );
		if ( creator.GetCreateState () == AssetCreatorBase.State.Finisned ) {
			creator.LoadLevel();
		}
		else {
			Debug.Log( "\"" + resfile + "\" not downloaded." );
		}
			 
		// The name is returned whether or not the level was loaded.
		return levelName;
	}
	
	public ResPrlTask PreloadTextAsset( string resfile )
	{
		return new ResPrlTaskAB(resfile, new TextCreator( resfile ) );
	}
	
	public ResPrlTask PreloadBinaryAsset( string resfile )
	{
		return new ResPrlTaskAB(resfile, new TextCreator( resfile ) );
	}
	
	public ResPrlTask PreloadTexture( string resfile )
	{
		return new ResPrlTaskAB(resfile, new TexCreator( resfile ) );
	}
	
	public ResPrlTask PreloadMaterial( string resfile )
	{
		return new ResPrlTaskAB(resfile, new MaterialCreator( resfile ) );
	}
	
	public ResPrlTask PreloadGameObject( string resfile )
	{
		return new ResPrlTaskAB(resfile, new GameObjectCreator( resfile ) );
	}
	
	public ResPrlTask PreloadUIPack( string resfile )
	{
		return new ResPrlTaskAB(resfile, new GUICreator( resfile ) );
	}
	
	public ResPrlTask PreloadAudioClip( string resfile )
	{
		return new ResPrlTaskAB(resfile, new AudioClipCreator( resfile ) );
	}
	
	public ResPrlTask PreloadAnimClip( string resfile )
	{
		return new ResPrlTaskAB(resfile, new AnimClipCreator( resfile ) );
	}
	
	public ResPrlTask PreloadLevel( string resfile )
	{
		// Derives the level name the same way as LoadLevel.
		return new ResPrlTaskAB( resfile, new MainLevelCreator( resfile,resfile.Substring( resfile.LastIndexOf( PathUtility.DirChar )+1 ) ) );
	}
	
}
