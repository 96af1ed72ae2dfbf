// Stand-in for UnityEngine.Object: the base of every engine object, with Unity's fake null
// (a destroyed object compares equal to null), Instantiate, Destroy and DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static int nextInstanceID = 1;
		private readonly int instanceID = nextInstanceID++;
		internal bool destroyed;
		private string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value ?? ""; }
		}

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return instanceID; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static Object Instantiate(Object original)
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject go = original as GameObject;
			if (go == null && original is Component c)
			{
				go = c.gameObject;
			}
			// Anything that is neither a GameObject nor a Component, such as a Material, comes
			// back here as the same instance, while Unity returns a new copy.
			if (go == null)
			{
				return original;
			}
			GameObject copy = Prefab.Clone(go);
			copy.name = go.name + "(Clone)";
			Engine.Register(copy, null);
			if (original is Component oc)
			{
				return copy.GetComponent(oc.GetType());
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj == null)
			{
				return;
			}
			Engine.QueueDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.transform.root.gameObject.keepOnLoad = true;
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.AllObjects())
			{
				if (go.activeInHierarchy)
				{
					Component c = go.GetComponent(type);
					if (c != null)
					{
						return c;
					}
				}
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (go.activeInHierarchy)
				{
					found.AddRange(go.GetComponents(type));
				}
			}
			return found.ToArray();
		}
	}

	/// <summary>Marks a field that Unity serializes although it is not public.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	/// <summary>Hides a serialized field in the inspector; it stays serialized.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
	public sealed class HideInInspector : Attribute { }

	/// <summary>Adds the named components when this one is added.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public Type m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1,
	}
}
