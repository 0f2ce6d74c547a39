/// <summary>
/// The parameter is named path but holds the GUID passed in; the return value is the path.
/// </summary>
public delegate string PathFromGUIDDelegate(string path);
// delegate for converting a filename to an asset

public delegate UnityEngine.Object LoadAssetDelegate(string path, System.Type type);
