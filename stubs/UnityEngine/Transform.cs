// Stand-in for UnityEngine.Transform: parent and children, local and world position, rotation
// and scale, and child lookup by name or "a/b" path.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		private Transform parentTf;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTf; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			Quaternion worldRot = rotation;
			if (parentTf != null)
			{
				parentTf.children.Remove(this);
			}
			parentTf = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = world;
				rotation = worldRot;
			}
			Engine.ActivationChanged(gameObject);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentTf != null)
				{
					t = t.parentTf;
				}
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException in this stub, while
		/// Unity throws a UnityException saying the child is out of bounds.
		/// </summary>
		public Transform GetChild(int index) { return children[index]; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Vector3 lossyScale
		{
			get { return parentTf == null ? localScale : Vector3.Scale(parentTf.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return parentTf == null ? localPosition : parentTf.TransformPoint(localPosition); }
			set { localPosition = parentTf == null ? value : parentTf.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTf == null ? localRotation : parentTf.rotation * localRotation; }
			set { localRotation = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
		}

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
		}

		/// <summary>Finds a child by name, or a descendant by an "a/b" path; inactive ones too.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
				{
					if (c.gameObject.name == part && !c.destroyed)
					{
						next = c;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string path) { return Find(path); }

		internal IEnumerable<GameObject> Descendants(bool includeSelf)
		{
			if (includeSelf)
			{
				yield return gameObject;
			}
			foreach (Transform c in children.ToArray())
			{
				foreach (GameObject go in c.Descendants(true))
				{
					yield return go;
				}
			}
		}

		internal string Path
		{
			get { return parentTf == null ? gameObject.name : parentTf.Path + "/" + gameObject.name; }
		}

		/// <summary>True when the object's path is the given name or ends with "/name".</summary>
		internal static bool PathEndsWith(Transform t, string name)
		{
			if (name.StartsWith("/"))
			{
				return t.Path == name.Substring(1);
			}
			string p = t.Path;
			return p == name || p.EndsWith("/" + name);
		}
	}
}
