// delegate for loading an asset from disk to be called by our sprite aggregator
public delegate UnityEngine.Object AssetLoaderDelegate(string path, System.Type type);
