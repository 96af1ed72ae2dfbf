// Stand-in for Unity's small services: Debug, Time, Screen, Application, PlayerPrefs, GUI,
// and the built-in Camera, Collider, BoxCollider, Renderer and Material components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log", message == null ? "Null" : message.ToString()); }

		public static void LogError(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.Errors.Add(text);
			Engine.Print("error", text);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public static class Screen
	{
		/// <summary>A portrait phone screen unless set otherwise.</summary>
		public static int width = 640;
		public static int height = 1136;
	}

	public static class Application
	{
		/// <summary>
		/// This is fixed to true, while Unity gives false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }

		public static void LoadLevel(string name) { Engine.RequestScene(name); }

		/// <summary>
		/// This only prints the URL, while Unity opens it with the system's browser or handler.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("url", url); }

		public static void Quit()
		{
			Engine.Print("quit", "application quit");
			Engine.Quit();
		}
	}

	/// <summary>Saved key/value pairs, kept in a file whose path can be set (FilePath).</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string filePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-player-prefs.txt");

		public static string FilePath
		{
			get { return filePath; }
			set { filePath = value; values = null; }
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(filePath))
					{
						foreach (string line in File.ReadAllLines(filePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0)
							{
								values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
							}
						}
					}
				}
				return values;
			}
		}

		private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		private static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }

		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			string dir = System.IO.Path.GetDirectoryName(filePath);
			if (!string.IsNullOrEmpty(dir))
			{
				Directory.CreateDirectory(dir);
			}
			File.WriteAllLines(filePath, Values.Select(kv => Escape(kv.Key) + "\t" + Escape(kv.Value)));
		}
	}

	public static class GUI
	{
		/// <summary>
		/// This draws nothing, ignores position and returns text unchanged. Unity draws an editable
		/// field and returns what the user typed.
		/// </summary>
		public static string TextField(Rect position, string text) { return text; }
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class Collider : Component
	{
		[SerializeField]
		private bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class BoxCollider : Collider { }

	public class Material : Object
	{
		public int renderQueue = 2000;
	}

	public class Renderer : Component
	{
		[SerializeField]
		private Material m_Material;

		public Material material
		{
			get { return m_Material ?? (m_Material = new Material()); }
			set { m_Material = value; }
		}
	}

	public class TextAsset : Object
	{
		private readonly string content;

		public TextAsset(string text) { content = text; }

		public string text { get { return content; } }
	}

	public class AsyncOperation : YieldInstruction { }
}
