// Stand-in for the Unity player loop: the objects of the running scene, the component lifecycle
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnLevelWasLoaded, OnApplicationQuit,
// OnGUI), coroutines on a simulated clock of fixed frames, deferred Destroy and scene loading
// through the builders that the game registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Length of one simulated frame in seconds.</summary>
		public const float FrameTime = 1f / 30f;

		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		private static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		private static readonly List<string> sceneOrder = new List<string>();
		private static readonly Dictionary<string, MethodInfo> messageCache = new Dictionary<string, MethodInfo>();
		private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		private static string pendingScene;

		/// <summary>Where the engine prints what a player would see and hear.</summary>
		public static TextWriter Out = Console.Out;

		/// <summary>Everything printed since the last Reset, one entry a line ("scene …", "sound …", "log …").</summary>
		public static readonly List<string> Events = new List<string>();

		/// <summary>Errors logged by the engine or by Debug.LogError since the last reset.</summary>
		public static readonly List<string> Errors = new List<string>();

		public static double time;
		public static int frameCount;
		public static bool quitRequested;
		public static string loadedScene = "";

		internal static void Print(string kind, string text)
		{
			Events.Add(kind + " " + text);
			Out.WriteLine("[" + kind + "] " + text);
		}

		/// <summary>Empties the scene and the clock, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
				go.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			Events.Clear();
			Errors.Clear();
			time = 0;
			frameCount = 0;
			quitRequested = false;
			loadedScene = "";
			Resources.ClearCache();
		}

		public static void RegisterScene(string name, Action builder)
		{
			if (!sceneBuilders.ContainsKey(name))
			{
				sceneOrder.Add(name);
			}
			sceneBuilders[name] = builder;
		}

		internal static void RequestScene(string name)
		{
			if (!sceneBuilders.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingScene = name;
		}

		/// <summary>Builds the named scene at once (the first scene of a run).</summary>
		public static void LoadSceneNow(string name)
		{
			RequestScene(name);
			if (pendingScene != null)
			{
				FinishSceneLoad();
			}
		}

		internal static IEnumerable<GameObject> AllObjects()
		{
			return objects.Where(o => !o.destroyed).ToArray();
		}

		public static IEnumerable<GameObject> RootObjects()
		{
			return AllObjects().Where(o => o.transform.parent == null);
		}

		internal static Type FindType(string name)
		{
			if (typeCache.TryGetValue(name, out Type cached))
			{
				return cached;
			}
			Type found = null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				found = types.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
				if (found != null)
				{
					break;
				}
			}
			typeCache[name] = found;
			return found;
		}

		/// <summary>The method that a message of this name reaches: public or private, in the class or a base.</summary>
		internal static MethodInfo FindMessage(Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "-" : value.GetType().Name);
			if (messageCache.TryGetValue(key, out MethodInfo cached))
			{
				return cached;
			}
			MethodInfo best = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethod)
					{
						continue;
					}
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && (best == null || value == null))
					{
						best = m;
					}
					else if (ps.Length == 1 && (value == null ? best == null : ps[0].ParameterType.IsInstanceOfType(value)))
					{
						best = m;
					}
				}
				if (best != null)
				{
					break;
				}
			}
			messageCache[key] = best;
			return best;
		}

		internal static object Invoke(MonoBehaviour target, MethodInfo m, object[] args)
		{
			try
			{
				if (args == null && m.GetParameters().Length == 1)
				{
					ParameterInfo p = m.GetParameters()[0];
					args = new[] { p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null };
				}
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine)
				{
					StartCoroutine(target, routine, m.Name);
				}
				return result;
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException, target.GetType().Name + "." + m.Name);
				return null;
			}
		}

		internal static void LogException(Exception e, string where)
		{
			string line = e.GetType().Name + ": " + e.Message + " (in " + where + ")";
			string top = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			Errors.Add(line);
			Print("error", line + (top == null ? "" : " " + top));
		}

		private static void Call(Behaviour b, string message, object value = null)
		{
			if (b is MonoBehaviour mb && !b.destroyed)
			{
				MethodInfo m = FindMessage(mb.GetType(), message, value);
				if (m != null)
				{
					Invoke(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}

		/// <summary>Puts a new object tree into the scene and brings its components alive.</summary>
		internal static void Register(GameObject go, Transform parent)
		{
			foreach (GameObject o in go.transform.Descendants(true))
			{
				if (!o.inScene)
				{
					o.inScene = true;
					objects.Add(o);
				}
			}
			if (parent != null)
			{
				go.transform.SetParent(parent, false);
			}
			else
			{
				ActivationChanged(go);
			}
		}

		/// <summary>Awake and OnEnable or OnDisable for every component under an object whose active state may have changed.</summary>
		internal static void ActivationChanged(GameObject go)
		{
			foreach (GameObject o in go.transform.Descendants(true))
			{
				foreach (Component c in o.components.ToArray())
				{
					if (c is Behaviour b)
					{
						if (!o.activeInHierarchy)
						{
							coroutines.RemoveAll(r => ReferenceEquals(r.owner, b));
						}
						Sync(b);
					}
				}
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is Behaviour b)
			{
				Sync(b);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.awoken)
			{
				Sync(b);
			}
		}

		private static void Sync(Behaviour b)
		{
			if (b.destroyed)
			{
				return;
			}
			if (!b.awoken && b.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			bool live = b.awoken && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed;
			if (live && !b.enableSent)
			{
				b.enableSent = true;
				b.EngineEnable();
				Call(b, "OnEnable");
			}
			else if (!live && b.enableSent)
			{
				b.enableSent = false;
				b.EngineDisable();
				Call(b, "OnDisable");
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(r => ReferenceEquals(r.owner, owner) && which(r)).ToArray())
			{
				c.done = true;
				coroutines.Remove(c);
			}
		}

		private static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				LogException(e, c.owner.GetType().Name + " coroutine");
				more = false;
			}
			if (!more || c.done)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			object y = c.routine.Current;
			c.waitUntil = y is WaitForSeconds w ? time + w.seconds - 1e-6 : -1;
			c.waitFor = y as Coroutine;
			c.frame = frameCount;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, OnGUI, then the destroys and the scene load due.</summary>
		public static void Step()
		{
			frameCount++;
			// Every frame adds exactly FrameTime, 1/30 s, to the clock, while Unity's time
			// advances by the real length of each frame.
			time += FrameTime;
			Behaviour[] live = AllObjects().SelectMany(o => o.components).OfType<Behaviour>().ToArray();
			foreach (Behaviour b in live)
			{
				if (b.enableSent && !b.started && !b.destroyed)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (Behaviour b in live)
			{
				if (b.enableSent && b.started && !b.destroyed)
				{
					try
					{
						b.EngineUpdate();
					}
					catch (Exception e)
					{
						LogException(e, b.GetType().Name + ".Update");
					}
					Call(b, "Update");
				}
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.frame == frameCount)
				{
					continue;
				}
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					coroutines.Remove(c);
					continue;
				}
				if ((c.waitUntil < 0 || time >= c.waitUntil) && (c.waitFor == null || c.waitFor.done))
				{
					Advance(c);
				}
			}
			foreach (Behaviour b in live)
			{
				if (b.enableSent && !b.destroyed)
				{
					// OnGUI gets one call per frame here; Unity calls it once for each GUI event,
					// which makes several calls in a frame.
					Call(b, "OnGUI");
				}
			}
			EndOfFrame();
		}

		private static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, double> d in destroyQueue.ToArray())
			{
				if (d.Value <= time + 1e-6)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (pendingScene != null)
			{
				FinishSceneLoad();
			}
		}

		private static void FinishSceneLoad()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject root in RootObjects().ToArray())
			{
				if (!root.keepOnLoad)
				{
					DestroyNow(root);
				}
			}
			loadedScene = name;
			Print("scene", name);
			sceneBuilders[name]();
			int index = sceneOrder.IndexOf(name);
			foreach (Behaviour b in AllObjects().SelectMany(o => o.components).OfType<Behaviour>().ToArray())
			{
				if (b.enableSent)
				{
					Call(b, "OnLevelWasLoaded", index);
				}
			}
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			if (obj is GameObject go)
			{
				GameObject[] tree = go.transform.Descendants(true).ToArray();
				foreach (GameObject o in tree)
				{
					foreach (Component c in o.components.ToArray())
					{
						if (c is Behaviour b)
						{
							TearDown(b);
						}
					}
				}
				foreach (GameObject o in tree)
				{
					foreach (Component c in o.components)
					{
						c.destroyed = true;
					}
					o.destroyed = true;
					objects.Remove(o);
				}
				Transform p = go.transform.parent;
				if (p != null)
				{
					p.children.Remove(go.transform);
				}
			}
			else if (obj is Component comp)
			{
				if (comp is Transform)
				{
					Debug.LogError("Destroying the transform component is not allowed.");
					return;
				}
				if (comp is Behaviour b)
				{
					TearDown(b);
				}
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>Stops a component's coroutines, then OnDisable and OnDestroy as a destroy sends them.</summary>
		private static void TearDown(Behaviour b)
		{
			StopCoroutines(b as MonoBehaviour, r => true);
			if (b.enableSent)
			{
				b.enableSent = false;
				b.EngineDisable();
				Call(b, "OnDisable");
			}
			if (b.awoken)
			{
				Call(b, "OnDestroy");
			}
		}

		/// <summary>OnApplicationQuit on every component, then the run ends.</summary>
		internal static void Quit()
		{
			foreach (Behaviour b in AllObjects().SelectMany(o => o.components).OfType<Behaviour>().ToArray())
			{
				Call(b, "OnApplicationQuit");
			}
			quitRequested = true;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal double waitUntil = -1;
		internal Coroutine waitFor;
		internal int frame;
		internal bool done;
	}
}
