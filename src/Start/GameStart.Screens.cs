using UnityEngine;

/// <summary>
/// ステージセレクト、クリア、ギャラリー、エンディングの組み立て
/// </summary>
public static partial class GameStart
{
	private static void BuildStageSelect()
	{
		BuildCamera();
		ActivateRoots();
	}

	private static void BuildStageClear()
	{
		BuildCamera();
		ActivateRoots();
	}

	private static void BuildGallery()
	{
		BuildCamera();
		ActivateRoots();
	}

	private static void BuildEnding()
	{
		BuildCamera();
		ActivateRoots();
	}
}
