// Part of the plain stand-in for the Unity engine: what a prefab would hold.
// Serialized Component/GameObject fields left null (of a concrete type) get blank child objects named after the field,
// three levels deep; serialized arrays, lists and [Serializable] classes are never null either (fields typed object,
// which Unity does not serialize, stay null). Script types are found
// by simple name in the loaded assemblies. A placeholder (its children and copies too) answers a lookup of a component
// or of a named child it lacks with a blank one made on demand; so does a loaded level for GameObject.Find.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	static class Placeholders
	{
		const int MaxDepth = 3;
		static int depth;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Dictionary<Type, List<Type>> subclasses = new Dictionary<Type, List<Type>>();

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

		// The component a placeholder makes when asked for this type: the one the host names for it (Engine.PlaceholderTypes),
		// the type itself, or for an abstract type the one subclass whose own part of the name (Job in UIElemJobQuestItem
		// beside UIElemGoalQuestItem) is in the name of the object asked (go), its parents or the prefab it was copied from.
		// Else null.
		internal static Type ToMake(Type t, GameObject go)
		{
			Type mapped;
			if (Engine.PlaceholderTypes.TryGetValue(t, out mapped)) return mapped;
			if (CanMake(t)) return t;
			if (go == null || !t.IsAbstract || !typeof(Component).IsAssignableFrom(t)) return null;
			List<Type> found;
			if (!subclasses.TryGetValue(t, out found))
			{
				subclasses[t] = found = new List<Type>();
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] all;
					try { all = a.GetTypes(); }
					catch (ReflectionTypeLoadException e) { all = e.Types; }
					foreach (Type s in all)
						if (s != null && s.IsSubclassOf(t) && CanMake(s)) found.Add(s);
				}
			}
			if (found.Count <= 1) return found.Count == 1 ? found[0] : null;
			int pre = 0, suf = 0;
			while (found.TrueForAll(s => s.Name.Length > pre && s.Name[pre] == found[0].Name[pre])) pre++;
			while (found.TrueForAll(s => s.Name.Length > pre + suf && s.Name[s.Name.Length - 1 - suf] == found[0].Name[found[0].Name.Length - 1 - suf])) suf++;
			string names = "";
			for (GameObject g = go; g != null; g = g.source)
				for (Transform tr = g.transform; tr != null; tr = tr.parent)
					names += "/" + tr.name.ToLowerInvariant();
			List<Type> named = found.FindAll(s => names.Contains(s.Name.Substring(pre, s.Name.Length - pre - suf).ToLowerInvariant()));
			return named.Count == 1 ? named[0] : null;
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
						else if (ft.IsClass && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft)
							&& ft != typeof(string) && ft != typeof(object) && (ft.GetConstructor(Type.EmptyTypes) != null || ft.Assembly != typeof(object).Assembly))
						{
							// Like Unity's loader, without a parameterless constructor the object is made without one.
							object value = ft.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(ft) : RuntimeHelpers.GetUninitializedObject(ft);
							f.SetValue(target, value);
							Fill(value, owner);
						}
						else if (ft == typeof(GameObject) || ToMake(ft, null) != null)
						{
							GameObject child = NewChild(f.Name, owner);
							f.SetValue(target, ft == typeof(GameObject) ? child : ft == typeof(Transform) ? child.transform : (object)child.AddComponent(ToMake(ft, null)));
						}
					}
			}
			finally { depth--; }
		}
	}
}
