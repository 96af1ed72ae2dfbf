/*
 * In Awake, removes the key object from the mirror zoom if _ItemGetFlgReturn is already true for
 * st00_Key. DestroyKey is public and clears the reference after destroying the object.
 */
using UnityEngine;
using MyLibrary;

//
// st10_zoom_mirro_Key
//
// 2014/12/14

public class st10_Zoom_mirror_Key : MonoBehaviour {

	[SerializeField]
	private GameObject goKey;

	//==============================================
	// Awake
	// 所持しているアイテムを調べる
	//==============================================
	void Awake(){
		if( GC.C_ItemManager._ItemGetFlgReturn("st00_Key") ){
			DestroyKey();
		}
	}
	//==============================================
	//　鍵があれば非表示にする
	//==============================================
	public void DestroyKey( ){
		Destroy( goKey );
		goKey = null;
	}
}
