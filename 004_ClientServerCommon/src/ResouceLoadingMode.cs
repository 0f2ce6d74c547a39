/*
 * Defines the two resource-loading mode constants and a struct that pairs a UI module's type with
 * its prefab path and name.
 */
using System;

public class ResouceLoadingMode
{
	public const int Folder = 0;
	public const int AssetBundle = 1;
}

public struct UIModuleData
{
	public Type type;
	public string prefabPath;
	public string prefabName;
	public UIModuleData (Type type, string prefabPath, string prefabName)
	{
		this.type = type;
		this.prefabPath = prefabPath;
		this.prefabName = prefabName;
	}
}
