// Part of the plain stand-in for the Unity engine: what a prefab would hold.
// Serialized Component/GameObject fields left null (of a concrete type) get blank child objects named after the field,
// three levels deep; serialized arrays, lists and [Serializable] classes are never null either. Script types are found
// by simple name in the loaded assemblies. A placeholder (its children and copies too) answers a lookup of a component
// or of a named child it lacks with a blank one made on demand; so does a loaded level for GameObject.Find.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Placeholders
	{
		const int MaxDepth = 3;
		static int depth;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		internal static Type FindType(string name, Type baseType)
		{
			string key = baseType.Name + ":" + name;
			Type found;
			if (types.TryGetValue(key, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { all = e.Types; }
				foreach (Type t in all)
					if (t != null && t.Name == name && !t.IsAbstract && baseType.IsAssignableFrom(t)) { found = t; break; }
				if (found != null) break;
			}
			types[key] = found;
			return found;
		}

		internal static bool CanMake(Type t)
		{
			return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
				&& t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);
		}

		internal static GameObject NewChild(string name, Transform parent)
		{
			GameObject child = new GameObject(name);
			child.placeholder = true;
			child.transform.SetParentRaw(parent);
			return child;
		}

		// A loaded level stands in for its scene file: an object it is asked for by name is made blank on demand.
		internal static GameObject SceneObject(string path)
		{
			string[] parts = path.TrimStart('/').Split(new[] { '/' }, 2);
			GameObject root = NewChild(parts[0], null);
			return parts.Length > 1 ? root.transform.Find(parts[1]).gameObject : root;
		}

		internal static void Fill(Component c) { Fill(c, c.transform); }

		// Like Unity's deserialization, serialized arrays, lists and [Serializable] classes are never null either.
		static void Fill(object target, Transform owner)
		{
			if (depth >= MaxDepth) return;
			depth++;
			try
			{
				for (Type t = target.GetType(); t != null && t != typeof(object) && t.Assembly != typeof(Placeholders).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Type ft = f.FieldType;
						bool serialized = f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly;
						if (!serialized || !ReferenceEquals(f.GetValue(target), null)) continue;
						if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
						else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(ft));
						else if (ft.IsClass && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string) && ft.GetConstructor(Type.EmptyTypes) != null)
						{
							object value = Activator.CreateInstance(ft);
							f.SetValue(target, value);
							Fill(value, owner);
						}
						else if (ft == typeof(GameObject) || CanMake(ft))
						{
							GameObject child = NewChild(f.Name, owner);
							f.SetValue(target, ft == typeof(GameObject) ? child : ft == typeof(Transform) ? child.transform : (object)child.AddComponent(ft));
						}
					}
			}
			finally { depth--; }
		}
	}
}
