// Part of the plain stand-in for the Unity engine: Resources.Load from the shipped resource folder.
// RootFolder is settable; by default it is the first Assets/Resources found upward from the current directory, else from
// AppContext.BaseDirectory. Text files load as TextAssets; any other path gives a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static string root;
		static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();

		public static string RootFolder
		{
			get { return root ?? (root = FindRoot(Directory.GetCurrentDirectory()) ?? FindRoot(AppContext.BaseDirectory)); }
			set { root = value; }
		}

		static string FindRoot(string dir)
		{
			for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
			{
				string r = Path.Combine(d.FullName, "Assets", "Resources");
				if (Directory.Exists(r)) return r;
			}
			return null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type systemTypeInstance) { return LoadFrom(RootFolder, path, systemTypeInstance); }

		// A text asset if the file is there and the type allows it; else a blank GameObject carrying the MonoBehaviour
		// named like the asset, or a blank object of the asked type.
		internal static Object LoadFrom(string folder, string path, Type type)
		{
			if (type == null) type = typeof(Object);
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = AssetFiles.Find(folder, path);
				if (file != null) return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
				if (type == typeof(TextAsset)) return null;
			}
			if (type.IsAssignableFrom(typeof(GameObject)))
			{
				string key = Path.Combine(folder ?? "", path);
				GameObject go;
				if (placeholders.TryGetValue(key, out go) && go != null) return go;
				placeholders[key] = go = new GameObject(name);
				go.isAsset = go.placeholder = true;
				Type script = Placeholders.FindType(name, typeof(MonoBehaviour));
				if (script != null) go.AddComponent(script);
				return go;
			}
			if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
			Object o = type.IsSubclassOf(typeof(ScriptableObject)) ? ScriptableObject.CreateInstance(type) : (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
	}
}
