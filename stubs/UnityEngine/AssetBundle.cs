// Part of the plain stand-in for the Unity engine: an asset bundle read from a folder of asset files.
using System;
using System.IO;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		string folder;

		AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder.TrimEnd('/', '\\')); }

		// Opens the folder at a path or file:// URL (a file path opens the folder of that name without extension); null if none.
		public static AssetBundle CreateFromFile(string pathOrUrl)
		{
			string path = AssetFiles.PathFromUrl(pathOrUrl);
			if (Directory.Exists(path)) return new AssetBundle(path);
			string bare = Path.Combine(Path.GetDirectoryName(path) ?? "", Path.GetFileNameWithoutExtension(path));
			return Directory.Exists(bare) ? new AssetBundle(bare) : null;
		}

		public Object Load(string name) { return Load(name, typeof(Object)); }

		public Object Load(string name, Type type)
		{
			if (folder == null) return null;
			return Resources.LoadFrom(folder, name, type);
		}

		public void Unload(bool unloadAllLoadedObjects) { folder = null; }
	}
}
