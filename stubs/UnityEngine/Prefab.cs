// Stand-in for Unity's prefab assets and their instantiation.
//
// A prefab is a JSON file under Resources with the ending ".prefab", in this plain format:
//
//   { "name": "Bg1", "active": true, "tag": "Untagged", "layer": 0,
//     "position": [0, 0, 0], "scale": [1, 1, 1], "rotation": [0, 0, 0],
//     "components": [ { "type": "UISprite", "enabled": true, "spriteName": "bg1", "depth": 2 }, ... ],
//     "children": [ { "name": "Door", ... }, ... ] }
//
// Only "name" is required. A component is written by its class name under "type"; every other
// key sets the field of that name that Unity would serialize (a public field or a private one
// marked [SerializeField], in the class or a base), or else a settable property of that name.
// Values are read by the field's type: numbers, booleans and strings as they are; an enum by its
// name; Vector3, Quaternion, Color and Rect as arrays of numbers; arrays and lists as
// JSON arrays; a serializable class (NGUI's EventDelegate, an AnimationClip, an AnimationEvent,
// the game's own classes) as a JSON object of its fields. A reference to a GameObject inside the
// prefab is its path from the prefab's root ("" for the root, "Door/Knob" for a grandchild); a
// reference to a component is that path, taking the component of the field's type, or
// "path:ClassName" to name the class. A reference to an asset (AudioClip, TextAsset) is its
// Resources path.
//
// Instantiate copies an object tree as Unity does: the same serialized fields, with references
// inside the copied tree pointed at the copies and references outside it kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Prefab
	{
		private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		public static GameObject Load(string json, string fallbackName)
		{
			using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
			{
				List<KeyValuePair<Component, JsonElement>> pending = new List<KeyValuePair<Component, JsonElement>>();
				GameObject root = Build(doc.RootElement, null, fallbackName, pending);
				foreach (KeyValuePair<Component, JsonElement> p in pending)
				{
					foreach (JsonProperty prop in p.Value.EnumerateObject())
					{
						if (prop.Name == "type" || prop.Name == "enabled")
						{
							continue;
						}
						SetMember(p.Key, prop.Name, prop.Value, root);
					}
				}
				return root;
			}
		}

		private static GameObject Build(JsonElement e, Transform parent, string fallbackName, List<KeyValuePair<Component, JsonElement>> pending)
		{
			GameObject go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : fallbackName, true);
			if (e.TryGetProperty("active", out JsonElement a))
			{
				go.activeSelfFlag = a.GetBoolean();
			}
			if (e.TryGetProperty("tag", out JsonElement tag))
			{
				go.tag = tag.GetString();
			}
			if (e.TryGetProperty("layer", out JsonElement layer))
			{
				go.layer = layer.GetInt32();
			}
			if (e.TryGetProperty("position", out JsonElement pos))
			{
				go.transform.localPosition = (Vector3)Convert(pos, typeof(Vector3), null);
			}
			if (e.TryGetProperty("scale", out JsonElement scale))
			{
				go.transform.localScale = (Vector3)Convert(scale, typeof(Vector3), null);
			}
			if (e.TryGetProperty("rotation", out JsonElement rot))
			{
				go.transform.localRotation = Quaternion.Euler((Vector3)Convert(rot, typeof(Vector3), null));
			}
			if (parent != null)
			{
				go.transform.SetParent(parent, false);
			}
			if (e.TryGetProperty("components", out JsonElement comps))
			{
				foreach (JsonElement ce in comps.EnumerateArray())
				{
					string typeName = ce.GetProperty("type").GetString();
					Type t = Engine.FindType(typeName);
					if (t == null)
					{
						throw new FormatException("prefab " + fallbackName + ": no component class " + typeName);
					}
					Component c = go.GetComponent(t);
					if (c == null || t == typeof(Transform) || c.GetType() != t)
					{
						c = AddTemplateComponent(go, t);
					}
					if (c is Behaviour b && ce.TryGetProperty("enabled", out JsonElement en))
					{
						b.enabled = en.GetBoolean();
					}
					pending.Add(new KeyValuePair<Component, JsonElement>(c, ce));
				}
			}
			if (e.TryGetProperty("children", out JsonElement kids))
			{
				foreach (JsonElement ke in kids.EnumerateArray())
				{
					Build(ke, go.transform, "GameObject", pending);
				}
			}
			return go;
		}

		private static Component AddTemplateComponent(GameObject go, Type t)
		{
			foreach (RequireComponent req in t.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type need in new[] { req.m_Type0, req.m_Type1 })
				{
					if (need != null && go.GetComponent(need) == null)
					{
						AddTemplateComponent(go, need);
					}
				}
			}
			Component c = (Component)Activator.CreateInstance(t, true);
			c.Attach(go);
			go.components.Add(c);
			return c;
		}

		private static void SetMember(object target, string name, JsonElement value, GameObject root)
		{
			FieldInfo f = SerializedFields(target.GetType()).FirstOrDefault(x => x.Name == name);
			if (f != null)
			{
				f.SetValue(target, Convert(value, f.FieldType, root));
				return;
			}
			PropertyInfo p = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (p != null && p.CanWrite)
			{
				p.SetValue(target, Convert(value, p.PropertyType, root));
				return;
			}
			throw new FormatException(target.GetType().Name + " has no serialized field " + name);
		}

		private static float[] Numbers(JsonElement e)
		{
			return e.EnumerateArray().Select(x => x.GetSingle()).ToArray();
		}

		private static object Convert(JsonElement v, Type t, GameObject root)
		{
			if (v.ValueKind == JsonValueKind.Null)
			{
				return null;
			}
			if (t == typeof(string)) return v.GetString();
			if (t == typeof(bool)) return v.GetBoolean();
			if (t == typeof(int)) return v.GetInt32();
			if (t == typeof(float)) return v.GetSingle();
			if (t == typeof(double)) return v.GetDouble();
			if (t == typeof(long)) return v.GetInt64();
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt32());
			if (t == typeof(Vector3)) { float[] n = Numbers(v); return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0); }
			if (t == typeof(Quaternion)) return Quaternion.Euler((Vector3)Convert(v, typeof(Vector3), root));
			if (t == typeof(Color)) { float[] n = Numbers(v); return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1); }
			if (t == typeof(Rect)) { float[] n = Numbers(v); return new Rect(n[0], n[1], n[2], n[3]); }
			if (t == typeof(GameObject)) return Resolve(root, v.GetString()).gameObject;
			if (typeof(Component).IsAssignableFrom(t))
			{
				string path = v.GetString();
				Type want = t;
				int colon = path.IndexOf(':');
				if (colon >= 0)
				{
					want = Engine.FindType(path.Substring(colon + 1));
					path = path.Substring(0, colon);
				}
				Component c = Resolve(root, path).gameObject.GetComponent(want);
				if (c == null)
				{
					throw new FormatException("no " + want.Name + " on " + path);
				}
				return c;
			}
			if (t.IsArray)
			{
				Type et = t.GetElementType();
				object[] items = v.EnumerateArray().Select(x => Convert(x, et, root)).ToArray();
				Array arr = Array.CreateInstance(et, items.Length);
				for (int i = 0; i < items.Length; i++)
				{
					arr.SetValue(items[i], i);
				}
				return arr;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (JsonElement x in v.EnumerateArray())
				{
					list.Add(Convert(x, t.GetGenericArguments()[0], root));
				}
				return list;
			}
			if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.String)
			{
				return Resources.Load(v.GetString());
			}
			object obj = Activator.CreateInstance(t, true);
			foreach (JsonProperty prop in v.EnumerateObject())
			{
				SetMember(obj, prop.Name, prop.Value, root);
			}
			return obj;
		}

		private static Transform Resolve(GameObject root, string path)
		{
			if (string.IsNullOrEmpty(path) || path == ".")
			{
				return root.transform;
			}
			Transform t = root.transform.Find(path);
			if (t == null)
			{
				throw new FormatException("prefab " + root.name + " has no object at " + path);
			}
			return t;
		}

		/// <summary>The fields Unity serializes: public ones and [SerializeField] private ones, of serializable types.</summary>
		internal static FieldInfo[] SerializedFields(Type type)
		{
			if (fieldCache.TryGetValue(type, out FieldInfo[] cached))
			{
				return cached;
			}
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool marked = f.IsDefined(typeof(SerializeField), true);
					if ((f.IsPublic || marked) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && Serializable(f.FieldType))
					{
						fields.Add(f);
					}
				}
			}
			fieldCache[type] = fields.ToArray();
			return fieldCache[type];
		}

		private static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
			{
				return true;
			}
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			}
			if (t.IsGenericType)
			{
				return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			}
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t);
		}

		/// <summary>A copy of an object tree, not yet in the scene.</summary>
		public static GameObject Clone(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
			{
				if (pair.Key is Component from && !(from is Transform))
				{
					foreach (FieldInfo f in SerializedFields(from.GetType()))
					{
						f.SetValue(pair.Value, CopyValue(f.GetValue(from), map));
					}
				}
			}
			return copy;
		}

		private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, true);
			go.activeSelfFlag = source.activeSelfFlag;
			go.tag = source.tag;
			go.layer = source.layer;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.localRotation = source.transform.localRotation;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null)
			{
				go.transform.SetParent(parent, false);
			}
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.Attach(go);
				go.components.Add(nc);
				if (c is Behaviour b)
				{
					((Behaviour)nc).SetEnabledSilently(b.enabled);
				}
				map[c] = nc;
			}
			foreach (Transform child in source.transform.children)
			{
				if (!child.destroyed)
				{
					CopyTree(child.gameObject, go.transform, map);
				}
			}
			return go;
		}

		private static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null)
			{
				return null;
			}
			if (v is Object o)
			{
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType)
			{
				return v;
			}
			if (v is Array arr)
			{
				Array na = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
				{
					na.SetValue(CopyValue(arr.GetValue(i), map), i);
				}
				return na;
			}
			if (v is IList list)
			{
				IList nl = (IList)Activator.CreateInstance(t);
				foreach (object x in list)
				{
					nl.Add(CopyValue(x, map));
				}
				return nl;
			}
			object copy = Activator.CreateInstance(t, true);
			foreach (FieldInfo f in SerializedFields(t))
			{
				f.SetValue(copy, CopyValue(f.GetValue(v), map));
			}
			return copy;
		}
	}
}
