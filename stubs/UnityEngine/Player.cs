// Stand-in for the Unity player on a device: it runs the frames and takes a player's input as
// commands, one a line: "tap NAME", "wait SECONDS", "show", "quit". A tap sends OnClick, as
// NGUI does, to the active object of that name (or whose path ends so; "(Clone)" may be left
// off) that has an enabled collider. What happens is printed as it happens (Engine.Out).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>Loads the first scene and runs one frame, as the player does at launch.</summary>
		public static void Boot(string firstScene)
		{
			Engine.LoadSceneNow(firstScene);
			Engine.Step();
		}

		/// <summary>Runs frames for that much simulated time.</summary>
		public static void Wait(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / Engine.FrameTime - 1e-4));
			for (int i = 0; i < frames && !Engine.quitRequested; i++)
			{
				Engine.Step();
			}
		}

		private static bool Named(GameObject go, string name)
		{
			return Transform.PathEndsWith(go.transform, name) || (go.name.EndsWith("(Clone)") && Transform.PathEndsWith(go.transform, name + "(Clone)"));
		}

		private static bool Tappable(GameObject go)
		{
			Collider c = go.GetComponent<Collider>();
			return go.activeInHierarchy && c != null && c.enabled;
		}

		/// <summary>Taps the named object; false, with the reason printed, when it can't be tapped.</summary>
		public static bool Tap(string name)
		{
			GameObject[] named = Engine.AllObjects().Where(go => Named(go, name)).ToArray();
			GameObject target = named.FirstOrDefault(Tappable);
			if (target == null)
			{
				string why = named.Length == 0 ? "no object is named " + name
					: !named.Any(go => go.activeInHierarchy) ? name + " is not active"
					: !named.Any(go => go.GetComponent<Collider>() != null) ? name + " has no collider"
					: name + "'s collider is off";
				Engine.Print("refused", "tap " + name + ": " + why);
				return false;
			}
			Engine.Print("tap", target.transform.Path);
			target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Engine.Step();
			return true;
		}

		/// <summary>The scene's active objects as a tree, with sprite names, label text and which can be tapped.</summary>
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject root in Engine.RootObjects())
			{
				ShowTree(root, 0, sb);
			}
			return sb.ToString();
		}

		private static void ShowTree(GameObject go, int indent, StringBuilder sb)
		{
			if (!go.activeSelf)
			{
				return;
			}
			sb.Append(new string(' ', indent * 2)).Append(go.name);
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null && sprite.spriteName != "")
			{
				sb.Append(" sprite=").Append(sprite.spriteName);
			}
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && label.text != "")
			{
				sb.Append(" text=\"").Append(label.text.Replace("\n", "\\n")).Append('"');
			}
			if (Tappable(go))
			{
				sb.Append(" [tap]");
			}
			sb.Append('\n');
			foreach (Transform c in go.transform.children.ToArray())
			{
				ShowTree(c.gameObject, indent + 1, sb);
			}
		}

		/// <summary>Carries out one command line; false once the run has ended.</summary>
		public static bool Command(string line)
		{
			string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
			{
				return !Engine.quitRequested;
			}
			string arg = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "tap":
					Tap(arg);
					break;
				case "wait":
					if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float s))
					{
						Wait(s);
					}
					else
					{
						Engine.Print("refused", "wait needs a number of seconds");
					}
					break;
				case "show":
					Engine.Out.Write(Show());
					break;
				case "quit":
					Application.Quit();
					break;
				default:
					Engine.Print("refused", "unknown command " + parts[0] + " (tap NAME, wait SECONDS, show, quit)");
					break;
			}
			return !Engine.quitRequested;
		}

		/// <summary>Reads commands until quit or the end of input, then quits.</summary>
		public static void Run(TextReader input)
		{
			string line;
			while ((line = input.ReadLine()) != null)
			{
				Engine.Out.WriteLine("> " + line.Trim());
				if (!Command(line))
				{
					return;
				}
			}
			if (!Engine.quitRequested)
			{
				Application.Quit();
			}
		}
	}
}
