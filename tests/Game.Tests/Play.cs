using System;
using System.Globalization;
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

	/// <summary>Loads Scene_Stage with that stage number, as the stage select does; after a first clear its diary shows.</summary>
	public static void StartStage(int stageNo, bool afterFirstClear = false)
	{
		Boot();
		if (afterFirstClear)
		{
			GC.C_GameDataManager._SAVEGameDate("StageData", 0);
			Boot(PrefsFile);
		}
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

	/// <summary>From the stage select, after a first clear and with the stages before it cleared.</summary>
	public static void FromStageSelect(int stageNo)
	{
		Boot();
		for (int i = 0; i < stageNo; i++) { GC.C_GameDataManager._SAVEGameDate("StageData", i); }
		Boot(PrefsFile);
		Tap("Button_Skip");
		Wait(1.5f);
		Taps("Button_Title", "Button_StageSelect");
		Wait(1f);
		Tap("Stage0" + stageNo);
		Wait(1.6f);
		Assert.Equal("Scene_Stage", Engine.loadedScene);
		Wait(4f);
	}

	/// <summary>Taps in order, half a second apart; a number (or a float) is a wait in seconds.</summary>
	public static void Steps(params object[] steps)
	{
		foreach (object step in steps)
		{
			if (step is float seconds)
			{
				Wait(seconds);
				continue;
			}
			foreach (string s in ((string)step).Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float wait)) Wait(wait);
				else Taps(s);
			}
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
