// Part of the plain stand-in for the Unity engine: what a prefab would hold.
// Serialized Component/GameObject fields left null (of a concrete type) get blank child objects named after the field,
// three levels deep; script types are found by simple name in the loaded assemblies.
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

		internal static void Fill(Component c)
		{
			if (depth >= MaxDepth) return;
			depth++;
			try
			{
				for (Type t = c.GetType(); t != null && t.Assembly != typeof(Placeholders).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Type ft = f.FieldType;
						bool serialized = (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly;
						bool fits = ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && !ft.ContainsGenericParameters
							&& ft != typeof(Component) && ft != typeof(Behaviour) && ft != typeof(MonoBehaviour));
						if (!serialized || !fits || !ReferenceEquals(f.GetValue(c), null)) continue;
						GameObject child = new GameObject(f.Name);
						child.transform.SetParentRaw(c.transform);
						f.SetValue(c, ft == typeof(GameObject) ? child : ft == typeof(Transform) ? child.transform : (object)child.AddComponent(ft));
					}
			}
			finally { depth--; }
		}
	}
}
