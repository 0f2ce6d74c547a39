/*
 * Drives the preloading of named asset groups. PreLoadGroup starts one AssetCreatorBase per listed
 * name and reports completion by polling each creator's state. AssetPreLoader maps lower-cased
 * group names to lists of asset names. Outside track mode, asking for a group creates one loader
 * per asset through AssetLoaderManager. IsDone is then polled until every loader finishes, and at
 * that point the loaders are released.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreLoadGroup
{
    public PreLoadGroup()
    {
    }

    /// <summary>
    /// Sets mStarted once the creators exist, so calling Start again adds nothing.
    /// </summary>
    public void Start()
    {
        if ( mStarted )
        {
            return;
        }

        foreach ( string assetName in mAssetName )
        {
            mCreators.Add( new AssetCreatorBase( assetName ) );
        }
        mStarted = true;
    }

    /// <summary>
    /// Returns false before Start, so a group that was never started never reports done. After
    /// Start, an empty name list reports done at once.
    /// </summary>
    public bool IsDone()
    {
        if ( mStarted == false )
        {
            return false;
        }

        foreach ( AssetCreatorBase creator in mCreators )
        {
            if ( creator.GetCreateState() == AssetCreatorBase.State.NotFinisned )
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Destroys each creator but leaves mCreators and mStarted as they are, so a later Start does
    /// not build new creators.
    /// </summary>
    public void Destroy()
    {
        foreach ( AssetCreatorBase creator in mCreators )
        {
            creator.Destroy();
        }
    }

    private string mName;
    private List< string > mAssetName = new List< string >();
    private List< AssetCreatorBase > mCreators = new List< AssetCreatorBase >();
    private bool mStarted;
}

public class AssetPreLoader
{
    public AssetPreLoader()
    {
    }

    /// <summary>
    /// Null or empty names are ignored. The lookup uses the lower-cased name passed in.
    /// </summary>
    public void PreLoadGroup( string name )
    {
        if ( name == null || name == string.Empty )
        {
            return;
        }
        string lowerName = name.ToLower();
        // In track mode the passed name plays no part. Only an empty list keyed by
        // mCurrentGroupName is ensured, and no loaders are created.
        if ( mTrackMode == true )
        {
            if ( !mAssetGroups.ContainsKey( mCurrentGroupName ) )
            {
                mAssetGroups.Add( mCurrentGroupName, new List< string >() );
            }
        }
        else
        {
            if ( mAssetGroups.ContainsKey( lowerName ) )
            {
                foreach ( string assetName in mAssetGroups[ lowerName ] )
                {
                    // Loaders build up in mPreloadingAssets across calls, so several groups can be
                    // pending at once and IsDone waits for all of them.
                    mPreloadingAssets.Add( AssetLoaderManager.CreateLoader( assetName, true ) );
                }
            }
            else
            {
                Debug.LogWarning( "Can not file preload group" );
            }
        }
    }

    /// <summary>
    /// Releases and clears the pending list only once every loader has finished, so the next group
    /// starts from an empty list.
    /// </summary>
    public bool IsDone
    {
        get
        {
            foreach ( AssetLoader loader in mPreloadingAssets )
            {
                if ( !loader.IsDone )
                {
                    return false;
                }
            }
            // ReleaseLoader takes its argument by ref, which a List indexer cannot supply, so each
            // element is first copied to a local.
            for ( int i = 0; i < mPreloadingAssets.Count; i++ )
            {
                AssetLoader loader = mPreloadingAssets[ i ];
                AssetLoaderManager.ReleaseLoader( ref loader );
            }
            mPreloadingAssets.Clear();
            return true;
        }
    }

    public void Track( string assetName )
    {
        if ( mCurrentGroupName == string.Empty )
        {
            Debug.LogError( "Please set current group before tracking asset" );
            return;
        }
    }

    private string mCurrentGroupName = string.Empty;
    private Dictionary< string, List< string > > mAssetGroups = new Dictionary< string, List< string > >();
    private bool mTrackMode;
    private List< AssetLoader > mPreloadingAssets = new List< AssetLoader >();
}
