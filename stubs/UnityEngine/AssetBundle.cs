// Part of the plain stand-in for the Unity engine: an asset bundle read from a folder of asset files, or from a zip of them (what WWW.bytes gives for a folder).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		string folder;
		ZipArchive zip;

		AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder.TrimEnd('/', '\\')); }
		AssetBundle(string name, ZipArchive zip) { this.zip = zip; this.name = name; }

		// Opens the folder at a path or file:// URL, or a zip file there (a file path opens the folder of that name without extension); null if none.
		public static AssetBundle CreateFromFile(string pathOrUrl)
		{
			string path = AssetFiles.PathFromUrl(pathOrUrl);
			if (Directory.Exists(path)) return new AssetBundle(path);
			byte[] data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			if (data.Length > 3 && data[0] == 'P' && data[1] == 'K')
				return new AssetBundle(Path.GetFileNameWithoutExtension(path), new ZipArchive(new MemoryStream(data)));
			string bare = Path.Combine(Path.GetDirectoryName(path) ?? "", Path.GetFileNameWithoutExtension(path));
			return Directory.Exists(bare) ? new AssetBundle(bare) : null;
		}

		public Object Load(string name) { return Load(name, typeof(Object)); }

		public Object Load(string name, Type type)
		{
			if (folder == null && zip == null) return null;
			if (zip != null && (type ?? typeof(Object)).IsAssignableFrom(typeof(TextAsset)))
			{
				string key = name.TrimStart('/');
				ZipArchiveEntry entry = zip.GetEntry(key) ?? zip.Entries.FirstOrDefault(e => Path.ChangeExtension(e.FullName, null) == key);
				if (entry != null)
					using (Stream s = entry.Open())
					{
						MemoryStream m = new MemoryStream();
						s.CopyTo(m);
						return new TextAsset(Path.GetFileNameWithoutExtension(entry.Name), m.ToArray());
					}
			}
			return Resources.LoadFrom(folder, name, type);
		}

		public void Unload(bool unloadAllLoadedObjects) { folder = null; zip = null; }
	}
}
