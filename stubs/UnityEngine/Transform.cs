// Stands in for the Unity engine's UnityEngine.Transform: the parent/child hierarchy with plain
// position, rotation and scale fields (world position = parent position + local position).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTf;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTf; }
			set
			{
				if (value == parentTf) return;
				Vector3 world = position;
				if (parentTf != null) parentTf.children.Remove(this);
				parentTf = value;
				if (value != null) value.children.Add(this);
				position = world;
				Host.RefreshTree(gameObject);
			}
		}

		internal void SetParentRaw(Transform p) { parentTf = p; p.children.Add(this); }
		internal void Detach() { if (parentTf != null) parentTf.children.Remove(this); parentTf = null; }

		public Transform root { get { return parentTf == null ? this : parentTf.root; } }
		public int childCount { get { return children.Count; } }
		/// On a placeholder a child asked for by index past the last stands for prefab content: it is made.
		public Transform GetChild(int index)
		{
			while (gameObject.placeholder && index >= children.Count)
			{
				GameObject g = new GameObject("Child" + children.Count, true, gameObject.asset);
				g.layer = gameObject.layer;
				g.transform.parent = this;
			}
			return children[index];
		}
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetSiblingIndex(int index)
		{
			if (parentTf == null) return;
			List<Transform> list = parentTf.children;
			list.Remove(this);
			list.Insert(System.Math.Max(0, System.Math.Min(index, list.Count)), this);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }

		public Vector3 position
		{
			// World position ignores the parent's rotation and scale here: a child at local (1, 0,
			// 0) under a parent at (5, 0, 0) rotated 90 degrees about y reports (6, 0, 0), where
			// Unity would give (5, 0, -1).
			get { return parentTf == null ? localPosition : parentTf.position + localPosition; }
			set { localPosition = parentTf == null ? value : value - parentTf.position; }
		}

		public Quaternion rotation
		{
			get { return parentTf == null ? localRotation : parentTf.rotation * localRotation; }
			set { localRotation = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		/// <summary>
		/// This adds straight to localPosition here, while Unity's Translate(Vector3) moves along
		/// the object's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { localPosition += translation; }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		/// <summary>
		/// This only subtracts the position, while Unity also undoes rotation and scale.
		/// InverseTransformVector below returns the vector unchanged where Unity applies the
		/// inverse rotation and scale.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 point) { return point - position; }
		public Vector3 InverseTransformVector(Vector3 vector) { return vector; }

		/// Path "a/b/c" below this object; "/A/b" from a root. On a placeholder a missing child is made.
		public Transform Find(string name)
		{
			if (name.StartsWith("/")) return Host.FindRootPath(name.Substring(1), true);
			return FindPath(name, true);
		}
		public Transform FindChild(string name) { return Find(name); }

		internal Transform FindPath(string path, bool make)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part && !c.destroyed) { next = c; break; }
				if (next == null)
				{
					if (!make || !t.gameObject.placeholder) return null;
					GameObject g = new GameObject(part, true, t.gameObject.asset);
					g.layer = t.gameObject.layer;
					g.transform.parent = t;
					next = g.transform;
				}
				t = next;
			}
			return t;
		}
	}
}
