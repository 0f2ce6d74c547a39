// Part of the plain stand-in for the Unity engine: a game object holding components, in a Transform hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform tr;
		bool activeFlag = true;
		internal bool isAsset;
		internal bool placeholder;
		internal GameObject source;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tr = (Transform)AddComponentRaw(typeof(Transform));
			Engine.objects.Add(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return !destroyed && ActiveChain && !tr.root.gameObject.isAsset; } }
		internal bool ActiveChain { get { return activeFlag && (tr.parent == null || tr.parent.gameObject.ActiveChain); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		internal void SetActiveFlag(bool value) { activeFlag = value; }

		public void SetActive(bool value)
		{
			activeFlag = value;
			tr.Refresh();
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in tr.GetComponentsInChildren<Transform>(true)) t.gameObject.activeFlag = state;
			tr.Refresh();
		}

		public Component AddComponent(Type componentType)
		{
			Component c = AddComponentRaw(componentType);
			Placeholders.Fill(c);
			Action<Component> contents;
			if (placeholder && Engine.PlaceholderContents.TryGetValue(componentType, out contents)) contents(c);
			tr.Refresh();
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Placeholders.FindType(className, typeof(Component))); }

		internal Component AddComponentRaw(Type type)
		{
			// As Unity, a component whose class has only constructors with arguments is made without calling one.
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			Component c = (Component)(ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type));
			for (Type b = type.BaseType; ctor == null; b = b.BaseType)
				if ((ctor = b.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)) != null)
					ctor.Invoke(c, null);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			// On a placeholder, a missing component of a type that Placeholders.ToMake picks is
			// added and returned, where Unity's GetComponent only returns null.
			Type make = placeholder ? Placeholders.ToMake(type, this) : null;
			return make != null ? AddComponent(make) : null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			Component found = components.Find(c => c.GetType().Name == type);
			Type t = found == null && placeholder ? Placeholders.FindType(type, typeof(Component)) : null;
			// On a placeholder, a class named but not attached is added if Placeholders.CanMake
			// allows it; Unity never adds on lookup.
			return t != null && Placeholders.CanMake(t) ? AddComponent(t) : found;
		}
		public Component[] GetComponents(Type type) { return components.FindAll(c => type.IsInstanceOfType(c)).ToArray(); }
		public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
		public Component GetComponentInChildren(Type type) { return tr.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() where T : Component { return tr.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return tr.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return tr.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() where T : Component { return tr.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return tr.GetComponentsInChildren<T>(includeInactive); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in Engine.objects)
					if (go.tr.parent == null && go.name == parts[0] && go.activeInHierarchy)
					{
						Transform t = go.tr.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				// When nothing matches and a level name is set, a blank scene object from
				// Placeholders.SceneObject comes back instead of Unity's null.
				return Application.loadedLevelName == null ? null : Placeholders.SceneObject(name);
			}
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy)
				?? (Application.loadedLevelName == null ? null : Placeholders.SceneObject(name));
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// No tag list exists here, so an undefined tag simply finds nothing, whereas Unity throws
		/// for a tag not defined in its tag manager.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray(); }
	}
}
