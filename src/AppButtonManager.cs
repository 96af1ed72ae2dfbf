/*
 * Runs a button press for NGUI-style sprites with colliders. A click is ignored unless the shared
 * BtnActController flag is open and a function name is set. The click closes the flag, so later
 * presses are dropped until something reopens it, such as a scene load in AppMainManager. A
 * coroutine then plays the sound effect and a scale tween, and can stop the BGM and fade to black.
 * Last, it sends functionName to the target object, which falls back to the AppManager-tagged
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*
 * [ボタンマネージャー]
 * 
 * ボタンを押されたときに指定したメッセージを送ります。
 * 全てのボタンに使っても大丈夫です。
 * スカラーボタンですので、たまに２回反応します。
 * ゲーム用ボタンはGameButtonManagera
 * */


[RequireComponent(typeof(BoxCollider)), RequireComponent(typeof(UISprite))]
public class AppButtonManager : MonoBehaviour 
{
	public GameObject TargetObj;				//Objectの名前　スペースパラメーターと同じ名前をメッセージで送る際は記載しない
	
	public string functionName;					//関数名称

	public string PlaySound;					//SE名

	public int intArgument;

	public bool BrackOutFlg = true;

	//------------
	// PlayScale用
	//-------------

	private TweenScale TwS;

	// OnClickに引っかかったら

	void OnClick()
	{
		if (BtnActController.MsButtonFlg)
		{
			if (string.Empty == functionName)
			{
				return;
			}
			
			// Closing the flag here means a second tap during the wait below does not start a
			// second coroutine.
			BtnActController.MsButtonFlg = false;
			
			if (null != GetComponent<TweenScale> ()) 
			{
				// The tween is cached for one run only and cleared after the wait, so it is found
				// again on each click.
				TwS = GetComponent<TweenScale> ();
			}
			if (null == TargetObj)
			{
				TargetObj = GameObject.FindGameObjectWithTag("AppManager");
			}
			
			StartCoroutine ("waitForBtnAction");
		}
	}
	/// <summary>
	/// 各プロパティがあるスクリプトを認識して、それぞれに送るセットです
	/// </summary>
	IEnumerator waitForBtnAction()
	{
		GC.C_AudioManager._SE_Play(PlaySound);
		if (TwS != null)
		{
			TwS.ResetToBeginning ();
			TwS.enabled = true;

			//黒フェード前に音をとめる
			if (BrackOutFlg) {
				GC.C_AudioManager._BGM_StopALL (true);
			}

			// The wait is the longer of 0.3 s and the clip length. An unregistered SE name returns
			// 0, so it gets 0.3 s; a 1.2 s clip gets 1.2 s.
			if (0.3f > GC.C_AudioManager._SE_ReturnAudioLength (PlaySound)) 
			{
				yield return new WaitForSeconds (0.3f);
			} else {
				yield return new WaitForSeconds (GC.C_AudioManager._SE_ReturnAudioLength (PlaySound));
			}


			TwS.enabled = false;
			TwS = null;
		}

		if (BrackOutFlg) {
			//ゲームタイトル用
			if (null != GameObject.FindGameObjectWithTag ("MainPanel")) {
				// The BlackOut prefab is parented under the title panel if one exists, otherwise
				// under the game panel's effect layer; with neither, no fade is spawned but the 1
				// s wait still runs.
				MyLibrary.MyMethod._ObjectInstanceStart ("Prefabs/BlackOut", GameObject.FindGameObjectWithTag ("MainPanel").transform);
			} else if (null != GameObject.FindGameObjectWithTag ("GameMainPanel")) {
				MyLibrary.MyMethod._ObjectInstanceStart ("Prefabs/BlackOut", GC.C_BassGameManager.TfBasePanel7_EffcAll);
			}
			yield return new WaitForSeconds (1f);
		}

		if (null != TargetObj) 
		{
			// 指定した実行を認識して送るよ
			if (intArgument >= 1)
			{
				TargetObj.SendMessage(functionName, intArgument);
			}
			else
			{
				TargetObj.SendMessage(functionName);
			}
		}
	}
}
