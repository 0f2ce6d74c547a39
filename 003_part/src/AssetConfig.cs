/*
 * Holds a table of asset names mapped to integer versions, parsed from text lines of the form
 * name=version, and answers version lookups for the loading code. Load clears the table and then
 * feeds each line through TrackAsset, so names are stored lowercased and a duplicate name keeps
 * its highest version. Equal compares two tables entry by entry, after checking that their counts
 * match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


#region Asset Config
public class AssetConfig
{
	/// <summary>
	/// Keys are lowercased by TrackAsset, but GetAssetVersion and RemoveAsset do not lowercase, so
	/// lookups must already use lowercase names.
	/// </summary>
	Dictionary<string,int> mAssetsTable = new Dictionary<string,int>();

	
	public AssetConfig()
	{
	}
	
	public static string FileName
	{
		get { return "AssetConfig.txt"; }
	}

	public void Load( TextAsset textAsset )
	{
        if (textAsset == null) return;
        RemoveAllAsset();
        // Splitting on both '\r' and '\n' turns each "\r\n" into an empty entry; such entries have
        // no '=' and are skipped below.
        string[] _strKeyValues = textAsset.text.Split(new char[] { '\r', '\n' });
        foreach (string line in _strKeyValues)
        {
			string[] _strKeyValue = line.Split( new char[] { '=' } );
			if ( _strKeyValue.Length < 2 )
				continue;
			// Only the first two '=' parts are used, so "a=1=2" gives version 1; int.Parse throws
			// on a non-numeric version, ending the load after the table was already cleared.
			TrackAsset( _strKeyValue[0].Trim( new char[] { ' ', '\t' } ), 
			            int.Parse( _strKeyValue[1].Trim( new char[] { ' ', '\t' } ) ) ); 
		}
	}
	
	public bool Equal( AssetConfig assetCfg )
	{
		if ( mAssetsTable.Count != assetCfg.mAssetsTable.Count )
			return false;
		
		foreach ( KeyValuePair<string,int> kv in mAssetsTable )
		{
			if ( assetCfg.mAssetsTable.ContainsKey( kv.Key ) == false )
				return false;
			
			if ( assetCfg.mAssetsTable[kv.Key] != kv.Value )
				return false;
		}
		return true;
	}
	
	public bool GetAssetVersion( string assetName, out int version )
	{
		if (!mAssetsTable.ContainsKey( assetName ) )
		{
			version = 0;
			return false;
		}
		version = mAssetsTable[assetName];
		return true;
	}
	
	public bool RemoveAsset( string name )
	{
		if (mAssetsTable.ContainsKey(name) == false)
			return false;
		
		mAssetsTable.Remove(name);
		return true;
	}
	
	public void RemoveAllAsset()
	{
		mAssetsTable.Clear();
	}
	
	public bool TrackAsset( string name, int version )
	{
		string lowerName = name.ToLower();
		// Example: tracking "Ui.bundle" as 3 and then as 2 leaves "ui.bundle" at 3, while a later
		// 4 would replace it; the method returns true in every case.
		if (mAssetsTable.ContainsKey(lowerName) == false || version > mAssetsTable[lowerName] )
			mAssetsTable[lowerName] = version;
		
		return true;
	}
	
	public List<string> FileNameToList()
	{
		List<string> list = new List<string>();
		foreach (KeyValuePair<string,int> kv in mAssetsTable)
		{
			list.Add( kv.Key );
		}
		return list;
	}
	
	public void DumpFiles()
	{
		Debug.Log( string.Format("******* Start to dump AssetConfig : Count{0},*******", mAssetsTable.Count ) );
		foreach (KeyValuePair<string,int> kv in mAssetsTable)
		{
			Debug.Log( kv.Key + "(" + kv.Value + ")" );
		}
		Debug.Log( "******* Dump AssetConfig finished *******" );
	}
	
	public Dictionary<string,int> AssetsTable
	{
		get { return mAssetsTable; }
	}
}
#endregion
