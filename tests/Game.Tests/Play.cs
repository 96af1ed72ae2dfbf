using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, with its own save file, and drives it with the player's
/// taps and waits.
/// </summary>
public static class Play
{
	public static string PrefsFile;

	public static void Boot(string keepPrefs = null)
	{
		PrefsFile = keepPrefs ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");
		PlayerPrefs.FilePath = PrefsFile;
		Engine.Reset();
		Engine.Out = TextWriter.Null;
		UnityEngine.Random.InitState(7);
		GameStart.RegisterScenes();
		Player.Boot("Scene_Opening");
	}

	/// <summary>Loads Scene_Stage with that stage number, as the stage select does.</summary>
	public static void StartStage(int stageNo)
	{
		Boot();
		GC.C_GameDataManager._IntReturnNowStageNo = stageNo;
		Application.LoadLevel("Scene_Stage");
		Wait(0.1f);
	}

	public static void Taps(params string[] names)
	{
		foreach (string name in names)
		{
			Tap(name);
			Wait(0.5f);
		}
	}

	public static void Tap(string name)
	{
		Assert.True(Player.Tap(name), string.Join("\n", Engine.Events.TakeLast(5)));
	}

	public static void Wait(float seconds) { Player.Wait(seconds); }

	public static bool Heard(string clip)
	{
		return Engine.Events.Contains("sound " + clip) || Engine.Events.Contains("sound " + clip + " (loop)");
	}

	public static void NoErrors()
	{
		Assert.Empty(Engine.Errors);
	}
}
