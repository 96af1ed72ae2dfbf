/*
 * Runs the office mini-game where hands appear and push the door. Each shown hand moves the door
 * 30 units further left, and removing a hand takes five touches. Awake hides every hand and shows
 * three to start. While mAnimePlayFlg is set, Update eases the door toward -30 times ClearCount
 * and shows another hand every mFPS seconds. Passing HAND_MAX_COUNT loses the game and removing
 * the last hand wins it; both outcomes tween the door to an end position and set an event name on
 * eatDoor.
 */
using UnityEngine;
using System.Collections.Generic;
using MyLibrary;

// 事務所ゲーム
//
// 手触ったら戻す

// 2014/03/02

public class st2_MiniGame : MonoBehaviour
{
	/// <summary>
	/// From 4 hands, a tick shows a fifth, and the tick after that finds 5 above this limit and
	/// calls GameOver.
	/// </summary>
	private const int HAND_MAX_COUNT = 4;

	[SerializeField]
	private GameObject goDoor;

	[SerializeField]
	private Transform TfDoor;

	[SerializeField]
	private EndAnimeTarget eatDoor;

	[SerializeField]
	private TweenPosition[] TweenPos;//目標は　0 ドア移動時間 1～ 左上から　表示手生成 

	[SerializeField]
	private GameObject[] HandS;
	
	[SerializeField]
	private TweenPosition[] TwpHandS;	//手の出現と消失		0 ~ HAND_MAX_COUNT

	[SerializeField]
	private TweenAlpha[] TwaHandS;	//手の出現と消失		0 ~ HAND_MAX_COUNT

	/// <summary>
	/// Number of hands counted as out. HandView raises it, HandTouch lowers it, and it sets the
	/// door's target x.
	/// </summary>
	private int ClearCount = 0;

	
	// Frame Rates per second.
	[SerializeField]   
	private int mFPS = 5; 

	/// <summary>
	/// Sized 5, so Awake can set up at most five hands; Hand_Count has the same size.
	/// </summary>
	private Vector3[] Ve3InitHand = new Vector3[5];

	/// <summary>
	/// Order in which HandView looks for a hidden hand. Each shown hand moves to the end, so hands
	/// are reused in rotation.
	/// </summary>
	private List<int> HandNextNo = new List<int>();
	
	private int[] Hand_Count = new int[5];
	private Vector3 velocity = Vector3.zero;	//SmoothDampの速度変更用
	
	/// <summary>
	/// Seconds since the last hand tick, compared directly against mFPS, so the default of 5 adds a
	/// hand about every 5 seconds.
	/// </summary>
	float mDelta = 0;//前回の更新から経過した時間
	
	public bool mAnimePlayFlg = false;//アニメーション再生中

	void Awake () {
		//最初の手は非表示処理
		for( int i=0; i < HandS.Length; i ++ ){
			HandS[i].SetActive( false);
			
			HandNextNo.Add( i );
			
			//初期位置格納
			Ve3InitHand[ i ] = HandS[i].transform.localPosition;
		}
		
		//手の表示を３回やっておく
		HandView();
		HandView();
		HandView();
	}

	void Update(){
		if( Application.isPlaying && mAnimePlayFlg && mFPS > 0 ){
			mDelta += Time.deltaTime;

			// SmoothDamp eases toward the target over roughly 0.5 s, using velocity carried across
			// frames; with 3 hands the target is x -90.
			TfDoor.localPosition = Vector3.SmoothDamp( TfDoor.localPosition, new Vector3( -30 * ClearCount, 0, 0), ref velocity , 0.5f );
			//非再生画面の場合、1/fpsよりも経過時間が大きい場合
			if (mFPS < mDelta){ 
				mDelta = 0;
				Debug.Log("ClearCount+"+ClearCount);

				//クリア可能回数なら次の手を表示
				if( HAND_MAX_COUNT >= ClearCount ){
					HandView();

				//ゲーム失敗
				} else if ( HAND_MAX_COUNT < ClearCount ){
					mAnimePlayFlg = false;
					GameOver();

				//ゲームクリア	
				} else {
					mAnimePlayFlg = false;
					GameClear();
				}
			}
		}
	}

	//手が指定回数触られた時の処理
	private void HandTouch( int No ){
		// No is 1-based, so hand 1 uses index 0.
		int Index = No - 1;

		//引いたらピー音
		GC.C_AudioManager._SE_Play( "boogie2" );

		//クリア回数の3回以上ならば手を消す
		if( 4 <= Hand_Count[ Index ] ){
			// Touches one to four raise the count from 0 to 4, so the fifth touch reaches this
			// branch and removes the hand.
			ClearCount --;

			Hand_Count[ Index ] = 0;

			//手を無くす
			HandS[ Index ].SetActive( false);

			//クリアになったらコールしておく
			if( 0 >= ClearCount ){

				mAnimePlayFlg = false;

				GameClear();
			}
		} else {
			Hand_Count[ Index ] ++;
		}
	}

	//手を表示する
	private void HandView(){
		// Counted before the search, so ClearCount rises even when every hand is already shown.
		ClearCount ++;

		int Now_No = 0;


		for( int i=0; i < HandNextNo.Count ; i ++ ){
			Now_No = HandNextNo[ i ];
			if( ! HandS[ Now_No ].activeSelf ){
				GC.C_AudioManager._SE_Play( "boogie1" );
				//表示処理
				HandS[ Now_No ].SetActive( true );

				if( null != TwpHandS[ Now_No ] ){
					
					TwpHandS[ Now_No ].ResetToBeginning( );
					TwpHandS[ Now_No ].PlayForward( );
				}
				
				if( null != TwaHandS[ Now_No ] ){
				
					TwaHandS[ Now_No ].ResetToBeginning( );
					TwaHandS[ Now_No ].PlayForward( );
				}



				//ランダム処理した配列から取り除く
				HandNextNo.RemoveAt( i );
				// The loop breaks right after this reorder, so the changed list is not walked any
				// further.
				HandNextNo.Add( Now_No );
				
				
				//ループ抜ける 置き換え
				break;
			}
		}
	}

	//============================================
	//失敗
	//============================================
	void GameOver(){
		// Index 0 is the door tween and is kept; only the others are stopped.
		for( int i=1; i < TweenPos.Length; i ++ ){
			TweenPos[i].enabled = false;
		}

		eatDoor.stEndEvent = "MiniGameOver";

		TweenPos[ 0 ].from.x = TfDoor.localPosition.x;
		// The door slides out to x -620 over 0.3 s, starting from wherever the damping left it.
		TweenPos[ 0 ].to.x = -620;
		TweenPos[ 0 ].duration = 0.3f;
		TweenPos[ 0 ].enabled = true;
	}

	//============================================
	//成功
	//============================================
	void GameClear( ){

		for( int i=1; i < TweenPos.Length; i ++ ){
			TweenPos[i].enabled = false;
		}

		eatDoor.stEndEvent = "MiniGameClear";

		TweenPos[ 0 ].from.x = TfDoor.localPosition.x;
		// On clear, the door returns to x 0 over the same 0.3 s.
		TweenPos[ 0 ].to.x = 0;
		TweenPos[ 0 ].duration = 0.3f;
		TweenPos[ 0 ].enabled = true;
	}
}
