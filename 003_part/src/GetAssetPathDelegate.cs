// delegate for getting a filename give an asset

public delegate string GetAssetPathDelegate(UnityEngine.Object asset);
