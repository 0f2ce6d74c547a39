/*
 * Turns a downloaded asset bundle into usable objects. AssetCreatorBase asks AssetLoaderManager
 * for a shared loader, and callers then poll GetCreateState until it reports Finisned or
 * ErrorOccurs. Once the download is done, it reads the "FH" head chunk and lets the processor set
 * for the head's file type fill an ObjectLoadingContex. It then waits for the dependent creators
 * recorded in that context. SingleObjectCreator and GameObjectCreator load the object named after
 * the file type, GUICreator loads named prefabs on demand, and instantiated copies go back through
 * the processor set.
 */
using System;
using UnityEngine;

public class AssetFileHead : ScriptableObject
{
    static public string HeadChunkName { get { return "FH"; } }

    public AssetFileType mFileType;
    public ObjectProcessingData mData;
}

public class AssetCreatorBase
{
    public enum State
    {
        NotFinisned,
        Finisned,
        ErrorOccurs
    }

    protected virtual string UrlExtension { get { return ".assetbundle"; } }

    /// <summary>
    /// Once this leaves NotFinisned it is never changed again, so every later poll returns the
    /// cached result.
    /// </summary>
    State mCreateState = State.NotFinisned;

    string mUrl;
    protected AssetLoader mLoader;

    protected AssetFileHead mFileHead;
    protected ObjectLoadingContex mLoadingContex;

    public AssetCreatorBase(string url)
    {
        // UrlExtension is virtual and read here in the base constructor, so an override such as
        // LevelCreator's runs before the derived constructor body and must not depend on derived
        // fields.
        mUrl = url + UrlExtension;

        // Passing true requests the versioned, cached download path; the loader is shared with any
        // other creator that resolves to the same URL.
        mLoader = AssetLoaderManager.CreateLoader(mUrl, true);
    }

    public virtual void Destroy()
    {
        if (mLoadingContex != null)
        {
            // Dependent creators are destroyed before this creator's own loader is released.
            foreach (var item in mLoadingContex.mDependenceAssetCreators)
            {
                item.Value.Destroy();
            }
            mLoadingContex = null;
        }

        AssetLoaderManager.ReleaseLoader(ref mLoader);
    }

    public string Url { get { return mUrl; } }

    public virtual State GetCreateState()
    {
        if (mCreateState != State.NotFinisned)
            return mCreateState;

        if (mLoader == null)
        {
            Debug.LogError("CreateLoader failed : " + mUrl);
            return mCreateState = State.ErrorOccurs;
        }

        if (mLoader.IsDone == false)
            return mCreateState;

        // An empty error string is treated the same as null, meaning no error.
        if (mLoader.Error != null && mLoader.Error != string.Empty)
        {
            Debug.LogError(string.Format("WWW ({0}) error : {1}", Url, mLoader.Error));
            return mCreateState = State.ErrorOccurs;
        }

        if (mLoader.AssetBundle == null)
        {
            Debug.LogError(string.Format("WWW load asset bundle({0}) failed : {1}", Url, mLoader.Error) + Time.deltaTime);
            return mCreateState = State.ErrorOccurs;
        }

        // The head is read only once. If the bundle has no "FH" chunk or the chunk has no data, no
        // context is built, and the creator still finishes below without dependencies.
        if (mLoadingContex == null && mFileHead == null)
        {
            mFileHead = (AssetFileHead)mLoader.AssetBundle.Load(AssetFileHead.HeadChunkName, typeof(AssetFileHead));
            if (mFileHead != null && mFileHead.mData != null)
            {
                mFileHead.mData.SetRoot(mFileHead.mData, true);

                var processorSet = AssetLoaderManager.ObjectProcessorManager.GetProcessorSet(mFileHead.mFileType);
                if (processorSet == null)
                {
                    Debug.LogError("Invalid asset file type : " + mFileHead.mFileType);
                    return mCreateState = State.ErrorOccurs;
                }

                mLoadingContex = new ObjectLoadingContex();
                processorSet.ProcessData(mFileHead.mData, mLoadingContex);
            }
        }

        if (mLoadingContex != null)
        {
            foreach (var item in mLoadingContex.mDependenceAssetCreators)
            {
                // Only dependencies still NotFinisned hold this creator back; one that ended in
                // ErrorOccurs counts as done here.
                if (item.Value.GetCreateState() == State.NotFinisned)
                    return mCreateState;
            }
        }

        return mCreateState = State.Finisned;
    }
}

public abstract class AssetCreator<T> : AssetCreatorBase
    where T : Asset
{
    protected T mAsset;

    protected AssetCreator(string url) : base(url) { }

    public virtual T Asset { get { return mAsset; } }
}

public class SingleObjectCreator<T, U> : AssetCreator<T>
    where T : SingleObjectAsset<U>, new()
    where U : UnityEngine.Object
{
    /// <summary>
    /// This is separate from the base class's private state field. It also covers the
    /// object-loading step below, while the base field tracks only the download and dependencies.
    /// </summary>
    State mCreateState = State.NotFinisned;

    public SingleObjectCreator(string url) : base(url) { }

    public override AssetCreatorBase.State GetCreateState()
    {
        if (mCreateState != State.NotFinisned)
            return mCreateState;

        // The base result is cached after its first terminal answer, so the second call below just
        // reads it back.
        if (base.GetCreateState() == State.NotFinisned)
            return mCreateState;

        if (base.GetCreateState() == State.ErrorOccurs)
            return mCreateState = State.ErrorOccurs;

        if (mFileHead == null)
        {
            Debug.LogError("SingleObject missing FileHead : " + Url);
            return mCreateState = State.ErrorOccurs;
        }

        // The main object is looked up in the bundle under the name of its file type enum value.
        U loadedObj = mLoader.AssetBundle.Load(mFileHead.mFileType.ToString()) as U;

        if (loadedObj == null)
        {
            Debug.LogError(string.Format("Load object({0}) from asset bundle failed : ({1})", mFileHead.mFileType, Url));
            return mCreateState = State.ErrorOccurs;
        }

        mAsset = new T();
        mAsset.Object = loadedObj;
        mCreateState = State.Finisned;

        return mCreateState;
    }
}

public class GUICreator : AssetCreatorBase
{
    public GUICreator(string url) : base(url) { }

    /// <summary>
    /// Returns null until creation has finished. Each call instantiates a fresh copy of the named
    /// prefab, so repeated calls yield separate objects.
    /// </summary>
    public SingleObjectAsset<GameObject> LoadGUI(string name)
    {
        if (GetCreateState() != AssetCreatorBase.State.Finisned)
            return null;

        // The name goes through NormalizePath, so "UI\\Login" is looked up as "ui/login".
        GameObject loadedGUI = (GameObject)mLoader.AssetBundle.Load(AssetLoaderManager.NormalizePath(name), typeof(GameObject));
        if (loadedGUI == null)
        {
            Debug.LogError("Loading GUI from GUI file failed : " + name);
            return null;
        }

        GameObject uniqueGUI = (GameObject)GameObject.Instantiate(loadedGUI);

        var processorSet = AssetLoaderManager.ObjectProcessorManager.GetProcessorSet(mFileHead.mFileType);
        Debug.Assert(processorSet != null, "processorSet != null");
        if (processorSet != null)
        {
            // Processing is applied to the instance, not to the prefab held by the bundle.
            processorSet.Process(uniqueGUI, mFileHead.mData, mLoadingContex);
        }

        return new SingleObjectAsset<GameObject>(uniqueGUI);
    }
}

public abstract class LevelCreator : AssetCreatorBase
{
    /// <summary>
    /// Levels are fetched from files ending in ".unity3d" instead of ".assetbundle".
    /// </summary>
    protected override string UrlExtension { get { return ".unity3d"; } }

    protected string mLevelName;
    /// <summary>
    /// mLevelName is set only after the base constructor has already created the loader.
    /// </summary>
    public LevelCreator(string url, string levelName) : base(url) { mLevelName = levelName; }

    public string LevelName { get { return mLevelName; } }

    public abstract bool LoadLevel();
}

public class GameObjectCreator : AssetCreator<SingleObjectAsset<GameObject>>
{
    public GameObjectCreator(string url) : base(url) { }

    public override SingleObjectAsset<GameObject> Asset
    {
        get
        {
            // The instance is built lazily on the first read after creation finishes and is then
            // cached in mAsset, so later reads return the same object; before that point the
            // getter returns null.
            if (GetCreateState() == AssetCreatorBase.State.Finisned && mAsset == null)
            {
                GameObject loadedObj = (GameObject)mLoader.AssetBundle.Load(mFileHead.mFileType.ToString(), typeof(GameObject));
                GameObject uniqueObj = (GameObject)GameObject.Instantiate(loadedObj);

                var processorSet = AssetLoaderManager.ObjectProcessorManager.GetProcessorSet(mFileHead.mFileType);
                Debug.Assert(processorSet != null, "processorSet != null");
                if (processorSet != null)
                {
                    processorSet.Process(uniqueObj, mFileHead.mData, mLoadingContex);
                }

                mAsset = new SingleObjectAsset<GameObject>(uniqueObj);
            }

            return base.Asset;
        }
    }
}
