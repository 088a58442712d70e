// Stands in for the Unity engine's UnityEngine.GameObject: a named object holding components,
// active or not. A placeholder (prefab or scene content that is not written) makes a child or a
// component it is asked for; an object made by code does not.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true, placeholder, asset, keep;
		readonly Transform tf;
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false, false) { }
		internal GameObject(string name, bool placeholder, bool asset)
		{
			this.name = name;
			this.placeholder = placeholder;
			this.asset = asset;
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			if (!asset) Host.objects.Add(this);
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy
		{
			get { return !asset && activeFlag && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			activeFlag = value;
			Host.RefreshTree(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour mb && !asset) Host.behaviours.Add(mb);
			if (c is Behaviour b) Host.Refresh(b);
			return c;
		}

		internal T Own<T>()
		{
			foreach (Component c in components) if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		static bool CanAdd(Type t) { return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform); }

		public T GetComponent<T>()
		{
			T t = Own<T>();
			if (t == null && placeholder && CanAdd(typeof(T))) t = (T)(object)AddComponent(typeof(T));
			return t;
		}

		public T GetComponentInChildren<T>()
		{
			T t = FindInChildren<T>(this);
			// A game's own script is never prefab content: only engine/NGUI parts are made.
			if (t == null && placeholder && CanAdd(typeof(T)) && typeof(T).Assembly == typeof(GameObject).Assembly) t = (T)(object)AddComponent(typeof(T));
			return t;
		}

		static T FindInChildren<T>(GameObject g)
		{
			if (!g.activeInHierarchy && !g.asset) return default(T);
			T t = g.Own<T>();
			if (t != null) return t;
			foreach (Transform c in g.tf.children)
			{
				t = FindInChildren<T>(c.gameObject);
				if (t != null) return t;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject g, bool inactive, List<T> list)
		{
			if (!inactive && !g.activeInHierarchy && !g.asset) return;
			foreach (Component c in g.components) if (c is T t && !c.destroyed) list.Add(t);
			foreach (Transform c in g.tf.children) Collect(c.gameObject, inactive, list);
		}

		public void SendMessage(string methodName) { Host.Send(this, methodName, null, false); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value, true); }

		/// "/Name" or "/A/B" from a root (a missing root is scene content: a placeholder is made);
		/// "Name" or "A/B": the first active object of that name anywhere.
		public static GameObject Find(string name)
		{
			if (name.StartsWith("/"))
			{
				Transform t = Host.FindRootPath(name.Substring(1), true);
				return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			string[] parts = name.Split(new[] { '/' }, 2);
			foreach (GameObject g in Host.objects.ToArray())
			{
				if (g.destroyed || g.name != parts[0] || !g.activeInHierarchy) continue;
				Transform t = parts.Length == 1 ? g.transform : g.transform.FindPath(parts[1], false);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
	}
}
