using UnityEngine;

/// <summary>
/// ステージ画面(Scene_Stage)の組み立て
/// </summary>
public static partial class GameStart
{
	private static void BuildStage()
	{
		BuildCamera();
		ActivateRoots();
	}
}
