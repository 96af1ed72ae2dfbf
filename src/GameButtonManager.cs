/*
 * Sends a message to a chosen receiver when the object is clicked, picking the receiver by
 * TargetType. Unlike AppButtonManager it plays no sound or tween and does not close the shared
 * flag. It can be set to work even when the flag is closed. The argument sent depends on
 * ArgumentUseFlg, arrFlg and whether strArgument is set.
 */
using UnityEngine;

/*
 * [ゲームボタンマネージャー]
 * 
 * ボタンを押されたときに指定したメッセージを送ります。
 * 全てのボタンに使っても大丈夫です。
 * スカラーボタンですので、たまに２回反応します。
 * 
 *  ・メインパネルは使わない
 *  直接の指定メッセージ
 * ・メインパネル用（BassGameManagerを経由します）
 * */

[RequireComponent (typeof(BoxCollider), typeof(UISprite))]
public class GameButtonManager : MonoBehaviour
{
	/// <summary>
	/// AppManager and GameMainPanel look up the receiver by tag on every click; ObjectSelect keeps
	/// whatever TargetObj was assigned.
	/// </summary>
	[HideInInspector]
	public enum enumTargetType{
		AppManager,
		GameMainPanel,
		ObjectSelect
	}
	
	
//引数を送る変数は引数用。ゲームオブジェクトを変更しないように設定した。
//Settingではreceiverを省いて記載すればアクティブ送りとなるので注意。
	[HideInInspector]
	public enumTargetType TargetType;
		
	[HideInInspector]
	public GameObject TargetObj;				//Objectの名前　スペースパラメーターと同じ名前をメッセージで送る際は記載しない

	[HideInInspector]
	public bool ArgumentUseFlg = false;

	[HideInInspector]
	public string functionName;					//関数名称
	
	[HideInInspector]
	public string strArgument;					//引数
	
	[HideInInspector]
	public int intArgument;					//引数2種用
	
	[HideInInspector]
	public bool arrFlg = false;							//引数配列2つでいったでしょ
	
	[HideInInspector]
	public bool DoNotUseflags;					//true//boolフラグが立ってるかどうか関係なく動くように

	// OnClickに引っかかったら

	void OnClick()
	{
		// DoNotUseflags lets this button work while the shared flag is closed, such as during
		// another button's fade.
		if (DoNotUseflags || BtnActController.MsButtonFlg)
		{
			if (string.Empty == functionName)
			{
				return;
			}
			
			switch (TargetType)
			{
				case enumTargetType.AppManager:	
					TargetObj = GameObject.FindGameObjectWithTag("AppManager");
					break;
				case enumTargetType.GameMainPanel:	
					TargetObj = GameObject.FindGameObjectWithTag("GameMainPanel");
					break;
				default:
				break;
			}
			if (null != TargetObj) 
			{
				// The argument is chosen in order. With arrFlg and a string, intArgument 3 and
				// strArgument "A" send {"3", "A"}. Otherwise a non-empty string is sent, or else
				// the int.
				if (ArgumentUseFlg == true) {
					if (arrFlg == true && strArgument != string.Empty) {
						string[] strArr = new string[]{intArgument.ToString(),strArgument};
						TargetObj.SendMessage (functionName, strArr);
					} else {
						if (strArgument != string.Empty) {
							TargetObj.SendMessage (functionName, strArgument);
						} else {
							TargetObj.SendMessage (functionName, intArgument);
						}
					}
				} else {
					TargetObj.SendMessage (functionName);
				}
			}
		}
	}
}
