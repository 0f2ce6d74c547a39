// Part of the plain stand-in for the Unity engine: finds asset files in a folder (a leading slash is relative to it), with or without their extension; zips a folder.
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	static class AssetFiles
	{
		static readonly string[] TextExtensions = { ".xml", ".txt", ".bytes" };

		public static string Find(string folder, string name)
		{
			if (folder == null || string.IsNullOrEmpty(name)) return null;
			string path = Path.Combine(folder, name.TrimStart('/'));
			if (File.Exists(path)) return path;
			foreach (string ext in TextExtensions)
				if (File.Exists(path + ext)) return path + ext;
			string dir = Path.GetDirectoryName(path);
			if (Directory.Exists(dir))
			{
				string[] found = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
				if (found.Length > 0) return found[0];
			}
			return null;
		}

		public static byte[] Zip(string folder)
		{
			MemoryStream m = new MemoryStream();
			ZipFile.CreateFromDirectory(folder, m);
			return m.ToArray();
		}

		public static string PathFromUrl(string url)
		{
			if (url.StartsWith("file://")) url = System.Uri.UnescapeDataString(url.Substring(7));
			// "file:///C:/x" on Windows leaves "/C:/x".
			if (url.Length > 2 && url[0] == '/' && url[2] == ':') url = url.Substring(1);
			return url;
		}
	}
}
