// Part of the plain stand-in for the Unity engine: the frame loop for hosts.
// Hosts call UnityEngine.Engine.Step(dt) once per frame: it advances Time and runs Start, FixedUpdate, Update, due Invokes,
// coroutines, the playing animations, LateUpdate and OnGUI of all active behaviours, then the Destroys that fell due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool stepping;

		// Set by the host: the component a blank placeholder holds where a field or lookup names this type, as the
		// prefabs do (e.g. a button where the code declares the base control).
		public static readonly Dictionary<Type, Type> PlaceholderTypes = new Dictionary<Type, Type>();

		// Set by the host: what a blank placeholder's component of this type holds beyond blank parts, as its prefab or
		// scene would (e.g. a scene character's markers and clips); run when the placeholder gets the component.
		public static readonly Dictionary<Type, Action<Component>> PlaceholderContents = new Dictionary<Type, Action<Component>>();

		public static void Step(float dt)
		{
			Time.Advance(dt);
			stepping = true;
			try
			{
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.IsLive) b.RunStart();
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.IsLive) Call(b, "FixedUpdate");
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.IsLive) Call(b, "Update");
				foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed && b.gameObject.activeInHierarchy) b.RunInvokes();
				foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed && b.gameObject.activeInHierarchy) b.RunCoroutines();
				foreach (Animation a in Animation.playing.ToArray()) a.Advance();
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.IsLive) Call(b, "LateUpdate");
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.IsLive) Call(b, "OnGUI");
			}
			finally { stepping = false; }
			foreach (KeyValuePair<Object, float> d in pendingDestroys.ToArray())
				if (d.Value <= Time.time) { pendingDestroys.Remove(d); DestroyNow(d.Key); }
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null) return;
			if (delay <= 0f && !stepping) DestroyNow(obj);
			else pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.Children()) DestroyNow(child.gameObject);
				foreach (Component comp in go.components.ToArray()) if (!(comp is Transform)) DestroyNow(comp);
				go.transform.SetParentRaw(null);
				go.transform.destroyed = true;
				objects.Remove(go);
			}
			else if (c is Transform) { DestroyNow(c.gameObject); return; }
			else if (c != null)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null)
				{
					if (b.wasLive) { b.wasLive = false; Call(b, "OnDisable"); }
					if (b.awoken) Call(b, "OnDestroy");
					behaviours.Remove(b);
				}
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		// Calls a message method by name (any visibility, declared on the type or a base); returns whether it existed.
		internal static bool Call(object target, string name, params object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] pass = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				pass[i] = i < args.Length && args[i] != null ? args[i] : ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
			object result;
			try { result = m.Invoke(target, pass); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return true; }
			if (result is IEnumerator && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			return true;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.AssemblyQualifiedName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		// Unity's Instantiate: a deep copy of a GameObject hierarchy (references inside it point to the copies), or a shallow copy of any other object.
		internal static Object Clone(Object original)
		{
			if (original == null) return null;
			GameObject srcGo = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (srcGo == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(srcGo, map);
			root.name = srcGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is MonoBehaviour) CopyFields(p.Key, p.Value, map);
			root.isAsset = false;
			root.transform.Refresh();
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.source = src;
			go.isAsset = true;
			go.placeholder = src.placeholder;
			go.layer = src.layer;
			go.tag = src.tag;
			go.SetActiveFlag(src.activeSelf);
			Transform t = go.transform, st = src.transform;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			map[src] = go;
			map[st] = t;
			foreach (Component c in src.components)
				if (!(c is Transform))
				{
					Component nc = go.AddComponentRaw(c.GetType());
					if (c is Behaviour) ((Behaviour)nc).SetEnabledFlag(((Behaviour)c).enabled);
					map[c] = nc;
				}
			foreach (Transform child in st.Children())
				CloneTree(child.gameObject, map).transform.SetParentRaw(t);
			return go;
		}

		// Serialized fields (public ones) are copied as Unity copies them: arrays, lists and [Serializable] classes anew,
		// down to Unity's serialization depth.
		const int MaxCopyDepth = 7;
		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
		{
			for (Type t = src.GetType(); t != null && t != typeof(object) && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(src);
					Object o;
					if (v is Object && map.TryGetValue((Object)v, out o)) v = o;
					else if (f.IsPublic && f.FieldType != typeof(object) && !f.IsDefined(typeof(NonSerializedAttribute), false)) v = CopyValue(v, map, depth + 1);
					else if (v is Object[])
					{
						Object[] a = (Object[])((Object[])v).Clone();
						for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out o)) a[i] = o;
						v = a;
					}
					f.SetValue(dst, v);
				}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			Object o;
			if (depth > MaxCopyDepth) return v;
			if (v is Object) return map.TryGetValue((Object)v, out o) ? o : v;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return a;
			}
			Type t = v == null ? null : v.GetType();
			if (t != null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v) list.Add(CopyValue(item, map, depth));
				return list;
			}
			if (t == null || !t.IsClass || !t.IsSerializable || t.Assembly == typeof(object).Assembly || v is Delegate) return v;
			object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			CopyFields(v, copy, map, depth);
			return copy;
		}
	}
}
