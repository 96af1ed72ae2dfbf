// Stand-in for Unity's Resources: loads assets from the build's Resources folder by path
// without ending: ".prefab" a prefab (JSON, see Prefab.cs), ".csv" or ".txt" a TextAsset,
// ".wav" an AudioClip. A path with nothing there gives null, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		/// <summary>The Resources folder; next to the program unless set.</summary>
		public static string Root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

		internal static void ClearCache() { cache.Clear(); }

		public static Object Load(string path)
		{
			if (cache.TryGetValue(path, out Object cached))
			{
				return cached;
			}
			string file = System.IO.Path.Combine(Root, path.Replace('/', System.IO.Path.DirectorySeparatorChar));
			string name = System.IO.Path.GetFileName(path);
			Object asset = null;
			if (File.Exists(file + ".prefab"))
			{
				asset = Prefab.Load(File.ReadAllText(file + ".prefab"), name);
			}
			else if (File.Exists(file + ".csv"))
			{
				asset = new TextAsset(File.ReadAllText(file + ".csv")) { name = name };
			}
			else if (File.Exists(file + ".txt"))
			{
				asset = new TextAsset(File.ReadAllText(file + ".txt")) { name = name };
			}
			else if (File.Exists(file + ".wav"))
			{
				asset = AudioClip.FromWav(name, File.ReadAllBytes(file + ".wav"));
			}
			if (asset != null)
			{
				cache[path] = asset;
			}
			return asset;
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
