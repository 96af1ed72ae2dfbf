/*
 * Manages sound in three fixed pools: 5 BGM slots, 20 SE slots and 3 VOICE slots. Each pool keeps
 * name, AudioSource and a no-stop flag in parallel arrays that share one index. The public _BGM_,
 * _SE_ and _VOICE_ methods only pass their pool's arrays and size to the shared private helpers. A
 * sound must first be registered with SetData, which adds an AudioSource to this GameObject. Play,
 * Stop, fades and length queries then find it by name, and a name that was never registered is
 * silently ignored. The first instance to wake becomes GC.C_AudioManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour {
	/// <summary>
	/// The pool sizes cap how many sounds can be registered at once; a SetData call when every slot
	/// of a pool is taken registers nothing.
	/// </summary>
	private const int MAX_BGM_SOURCE = 5;
	private const int MAX_SE_SOURCE = 20;
	private const int MAX_VOICE_SOURCE = 3;

	/// <summary>
	/// A slot is free when its name is null or empty; DestroyAudio nulls the name to free it.
	/// </summary>
	private string[] BGMname = new string[MAX_BGM_SOURCE];
	private AudioSource[] BGMsource = new AudioSource[MAX_BGM_SOURCE];
	/// <summary>
	/// These flags hold SetData's DoNotPlayFlg value. A true slot is skipped by StopALL and
	/// DestroyALL unless they are forced, but named Stop and Destroy calls ignore it.
	/// </summary>
	private bool[] bl_BGM_NotStop = new bool[MAX_BGM_SOURCE];

	private string[] SEname = new string[MAX_SE_SOURCE];
	private AudioSource[] SEsource = new AudioSource[MAX_SE_SOURCE];
	private bool[] bl_SE_NotStop = new bool[MAX_SE_SOURCE];

	private string[] VOICEname = new string[MAX_VOICE_SOURCE];
	private AudioSource[] VOICEsource = new AudioSource[MAX_VOICE_SOURCE];
	private bool[] bl_VOICE_NotStop = new bool[MAX_VOICE_SOURCE];

	//------------------------
	// パブリック関数
	//------------------------

#region	//---- Awake,OnApplicationQuitのチェック処理
	void Awake(){
		AwakeAudioManager ();
	}
	public void AwakeAudioManager()
	{
		// A later instance never replaces the registered one, so calls through GC keep reaching
		// the first manager.
		if (GC.C_AudioManager == null) 
		{
			GC.C_AudioManager = this;
		}
		
	}
	/// <summary>
	/// アプリケーションを終了する時に使われます
	/// </summary>
	void OnApplicationQuit()
	{
		// This is a forced stop, so slots flagged against bulk stopping are silenced too.
		_Audio_StopALL ();

	}
#endregion

#region	//---- 共通処理
	public void _Audio_StopALL()
	{
		_BGM_StopALL (true);
		_SE_StopALL (true);
		_VOICE_StopALL (true);
	}
	// Sceneが切り替わる時にDestroyするのを無くったからStopをを呼んでも使うことはない
	public void _Audio_DestroyALL()
	{
		// Only the fade started last is held in IE_coroutine, so only that one is stopped before
		// the sources are removed.
		if (null != IE_coroutine) 
		{
			StopCoroutine(IE_coroutine);
			IE_coroutine = null;
		}
		_BGM_DestroyALL (true);
		_SE_DestroyALL (true);
		_VOICE_DestroyALL (true);
	}
	#endregion

#region	//---- BGM操作
	/// <summary>
	/// BGM loops by default; SE and VOICE default to one-shot.
	/// </summary>
	public void _BGM_SetData(string AudioClipLoadName, bool DoNotPlayFlg = false, float Volume = 1.0f ,bool LoopFlg = true)
	{
		SetAudio(MAX_BGM_SOURCE,AudioClipLoadName,ref BGMname , ref BGMsource , ref bl_BGM_NotStop , DoNotPlayFlg , Volume , LoopFlg);
	}
	
	public void _BGM_Play(string AudioLoadName)
	{
		PlayAudio (MAX_BGM_SOURCE,AudioLoadName,ref BGMname, ref BGMsource);
	}
	
	public void _BGM_Stop(params string[] AudioLoadName )
	{
		StopAudio (MAX_BGM_SOURCE, AudioLoadName,ref BGMname, ref BGMsource , ref bl_BGM_NotStop,false);
	}
	
	/*一定時間かけて、指定した音を止める
	 * _BGM_EffectStop("BGMSE_SampleBeam",1f);// 1秒かけて止める
	 * */
	public void _BGM_EffectStop(string AudioLoadName, float StopTime)
	{
		EffectStopAudio (MAX_BGM_SOURCE, AudioLoadName, ref BGMname, ref BGMsource , StopTime);
	}
	/*なし指定で全てのboolに関係なく一括停止*/
	public void _BGM_StopALL(bool Forced_Stop = false )
	{
		// An empty name list tells StopAudio to act on every slot of the pool.
		string[] none = {};
		StopAudio (MAX_BGM_SOURCE,none ,ref BGMname, ref BGMsource ,ref bl_BGM_NotStop , Forced_Stop);
	}
	
	public void _BGM_Destroy(params string[] AudioLoadName )
	{
		DestroyAudio (MAX_BGM_SOURCE, AudioLoadName ,ref BGMname, ref BGMsource, ref bl_BGM_NotStop , false);
	}
	
	/*なし指定で全てのboolに関係なく一括Destroy*/
	public void _BGM_DestroyALL(bool Forced_Destroy = false )
	{
		string[] none = {};
		DestroyAudio (MAX_BGM_SOURCE,none ,ref BGMname, ref BGMsource ,ref bl_BGM_NotStop , Forced_Destroy);
	}
	
	public float _BGM_ReturnAudioLength (string AudioLoadName)
	{
		return ReturnAudioLength (MAX_BGM_SOURCE ,AudioLoadName , ref BGMname , ref BGMsource);
	}
#endregion

#region	//---- SE操作
	public void _SE_SetData(string AudioClipLoadName, bool DoNotPlayFlg = false, float Volume = 1.0f ,bool LoopFlg = false)
	{
		SetAudio(MAX_SE_SOURCE,AudioClipLoadName,ref SEname , ref SEsource , ref bl_SE_NotStop , DoNotPlayFlg , Volume , LoopFlg);
	}
	
	public void _SE_Play(string AudioLoadName)
	{
		PlayAudio (MAX_SE_SOURCE,AudioLoadName,ref SEname, ref SEsource);
	}
	
	public void _SE_Stop(params string[] AudioLoadName )
	{
		StopAudio (MAX_SE_SOURCE, AudioLoadName,ref SEname, ref SEsource , ref bl_SE_NotStop , false);
	}
	
	/*一定時間かけて、指定した音を止める
	 * _SE_EffectStop("SESE_SampleBeam",1f);// 1秒かけて止める
	 * */
	public void _SE_EffectStop(string AudioLoadName, float StopTime)
	{
		EffectStopAudio (MAX_SE_SOURCE, AudioLoadName, ref SEname, ref SEsource , StopTime);
	}
	
	/*なし指定で全てのboolに関係なく一括停止*/
	public void _SE_StopALL(bool Forced_Stop = false )
	{
		string[] none = {};
		StopAudio (MAX_SE_SOURCE,none ,ref SEname, ref SEsource ,ref bl_SE_NotStop , Forced_Stop);
	}
	
	public void _SE_Destroy(params string[] AudioLoadName )
	{
		DestroyAudio (MAX_SE_SOURCE, AudioLoadName ,ref SEname, ref SEsource , ref bl_SE_NotStop , false);
	}
	
	/*なし指定で全てのboolに関係なく一括Destroy*/
	public void _SE_DestroyALL(bool Forced_Destroy = false )
	{
		string[] none = {};
		DestroyAudio (MAX_SE_SOURCE,none ,ref SEname, ref SEsource ,ref bl_SE_NotStop , Forced_Destroy);
	}
	
	public float _SE_ReturnAudioLength (string AudioLoadName)
	{
		return ReturnAudioLength (MAX_SE_SOURCE ,AudioLoadName , ref SEname , ref SEsource);
	}
#endregion

#region	//---- VOICE操作
	public void _VOICE_SetData(string AudioClipLoadName, bool DoNotPlayFlg = false, float Volume = 1.0f ,bool LoopFlg = false)
	{
		SetAudio(MAX_VOICE_SOURCE , AudioClipLoadName , ref VOICEname , ref VOICEsource , ref bl_VOICE_NotStop , DoNotPlayFlg , Volume , LoopFlg );
	}
	
	public void _VOICE_Play(string AudioLoadName)
	{
		PlayAudio (MAX_VOICE_SOURCE,AudioLoadName,ref VOICEname, ref VOICEsource);
	}
	
	public void _VOICE_Stop(params string[] AudioLoadName )
	{
		StopAudio (MAX_VOICE_SOURCE, AudioLoadName,ref VOICEname, ref VOICEsource , ref bl_VOICE_NotStop , false );
	}
	/*なし指定で全てのboolに関係なく一括停止*/
	public void _VOICE_StopALL(bool Forced_Stop = false )
	{
		string[] none = {};
		StopAudio (MAX_VOICE_SOURCE,none ,ref VOICEname, ref VOICEsource , ref bl_VOICE_NotStop , Forced_Stop );
	}
	
	public void _VOICE_Destroy(params string[] AudioLoadName )
	{
		DestroyAudio (MAX_VOICE_SOURCE, AudioLoadName ,ref VOICEname, ref VOICEsource ,ref bl_VOICE_NotStop , false  );
	}
	
	/*なし指定で全てのboolに関係なく一括Destroy*/
	public void _VOICE_DestroyALL(bool Forced_Destroy = false )
	{
		string[] none = {};
		DestroyAudio (MAX_VOICE_SOURCE,none ,ref VOICEname, ref VOICEsource ,ref bl_VOICE_NotStop , Forced_Destroy);
	}
	
	public float _VOICE_ReturnAudioLength (string AudioLoadName)
	{
		return ReturnAudioLength (MAX_VOICE_SOURCE ,AudioLoadName , ref VOICEname , ref VOICEsource);
	}
	#endregion

	
	//------------------------
	// プライベート関数
	//------------------------

#region	//---- 共通処理
	void SetAudio(int IndexCount,string LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType , ref bool[] bl_NotStopType , bool DoNotPlayFlg = false , float AuVolume = 1.0f ,bool LoopFlg = true)
	{
		// 同名が存在したら、生成せずに戻る
		for (int i=0;i < IndexCount; i++) 
		{
			// A duplicate name returns at once, so the volume, loop and flag of a repeated SetData
			// call are not applied to the existing slot.
			if (LoadName == AudioName [i]) {
				return;
			}
			
		}

		
		// 用意された場所に格納する.
		// データを指定.
		AudioClip AudioClipLoadSe = MyLibrary.MyMethod._AudioClipLoadRetrun (LoadName);
		
		for (int i=0;i < IndexCount; i++) 
		{
			// The first free slot is taken, so slots freed by DestroyAudio are reused from the
			// lowest index.
			if( AudioName[i] == null || AudioName[i].Length == 0)
			{
				AudioName[i] = LoadName;
				bl_NotStopType[i] = DoNotPlayFlg;
				
				// Each slot owns its own AudioSource component, which lets sounds in different
				// slots play at the same time.
				AudioSourceType [i] = gameObject.AddComponent<AudioSource> ();
				
				AudioSourceType[i].Stop ();
				// 音声ファイルのセット.
				AudioSourceType [i].clip = AudioClipLoadSe;
				// 音量を設定( 0〜1の値で指定 ).
				AudioSourceType [i].volume = AuVolume;
				// ループ再生を設定.
				AudioSourceType [i].loop = LoopFlg;
				AudioClipLoadSe = null;
				return;
			}
		}
		AudioClipLoadSe = null;
	}
	
	void PlayAudio(int IndexCount, string LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType)
	{
		for (int i=0; i< IndexCount; i++) 
		{
			if (LoadName == AudioName [i] &&
				null != AudioSourceType [i]) {
				// Stopping first makes a repeated Play restart the clip from the beginning rather
				// than being ignored.
				AudioSourceType [i].Stop ();
				AudioSourceType [i].Play ();
				return;
			}
			
		}
	}
	
	void StopAudio(int IndexCount, string[] LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType , ref bool[] bl_NotStopType ,bool Forced_Stop = false )
	{
		// With no names, every occupied slot is stopped unless its no-stop flag is set and the
		// call is not forced.
		if (0 == LoadName.Length) 
		{
			for (int i=0; i < IndexCount; i++) 
			{
				if (null != AudioSourceType [i]) {
					if (Forced_Stop == true || bl_NotStopType [i] == false) {
						AudioSourceType [i].Stop ();
					}
				}
			}
			return;
		}
		
		for (int GID = 0; GID < LoadName.Length; GID++) 
		{
			for (int i=0; i < IndexCount; i++) 
			{
				// Names are unique per pool because SetAudio rejects duplicates, so the search
				// stops at the first match.
				if (LoadName [GID] == AudioName [i] &&
				    null != AudioSourceType [i]) {
					AudioSourceType [i].Stop ();
					break;
				}
			}
		}
		
	}
	
	void EffectStopAudio(int IndexCount, string LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType , float StopTime)
	{
		for (int i=0; i< IndexCount; i++) 
		{
			if (LoadName == AudioName [i] &&
				null != AudioSourceType [i]) 
			{
				// Each fade runs as its own coroutine; the field keeps only the latest so
				// _Audio_DestroyALL can stop it.
				IE_coroutine = IE_EffectStopAudio (i, AudioSourceType, StopTime);
				StartCoroutine (IE_coroutine);
				break;
			}
			
		}
	}

	private IEnumerator IE_coroutine;
	IEnumerator IE_EffectStopAudio(int SourceIndex, AudioSource[] AudioSourceType , float StopTime)
	{
		// The fade is linear from the starting volume to zero. For example, with StopTime 2 and
		// volume 0.8, after 0.5 s the remaining time is 1.5 and the volume is 1.5 × 0.8 / 2 = 0.6.
		float fStopTime = StopTime;
		
		float fVol = AudioSourceType [SourceIndex].volume;

		do
		{
			fStopTime -= Time.deltaTime;
			// Clamping at zero gives a final volume of exactly 0 and ends the loop on the frame
			// the time runs out.
			if(fStopTime <= 0)
			{
				fStopTime = 0;
			}
			
			// The fade ends early if the slot was destroyed or the sound was stopped by other code
			// in the meantime.
			if (null == AudioSourceType [SourceIndex] ||
				AudioSourceType [SourceIndex].isPlaying == false) {
				break;
			}
			AudioSourceType[SourceIndex].volume = fStopTime * fVol / StopTime;
			
			// Yielding 0 resumes on the next frame, so the volume is updated once per frame.
			yield return 0;
			
		} while(fStopTime != 0);
		//無音時間を使わない場合はここでStopを行う
		if (null != AudioSourceType [SourceIndex]) {
			// The volume is left where the fade ended, so a later Play of this slot stays silent
			// or quiet until SetData or other code sets the volume again.
			AudioSourceType [SourceIndex].Stop ();
		}

		IE_coroutine = null;
	}





	
	void DestroyAudio(int IndexCount, string[] LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType , ref bool[] bl_NotStopType ,bool Forced_Destroy = false )
	{
		// Destroying with no names frees every unprotected slot, or every slot when forced.
		if (0 == LoadName.Length) 
		{
			for (int i=0; i < IndexCount; i++) 
			{
				if (null != AudioSourceType [i]) {
					if (Forced_Destroy == true || bl_NotStopType [i] == false) {
						AudioSourceType [i].Stop ();
						AudioSourceType [i].clip = null;
						AudioName [i] = null;
						bl_NotStopType[i] = false;
						// Only the AudioSource component is destroyed, not the GameObject, so the
						// manager itself survives.
						GameObject.Destroy(AudioSourceType[i]);
						AudioSourceType [i] = null;
					}
				}
			}
		}
		else
		{
			for (int GID = 0; GID < LoadName.Length; GID++) 
			{
				for (int i=0; i < IndexCount; i++) 
				{
					if (LoadName [GID] == AudioName [i] &&
					    null != AudioSourceType [i]) {
						AudioSourceType [i].Stop ();
						AudioSourceType [i].clip = null;
						AudioName [i] = null;
						bl_NotStopType[i] = false;
						GameObject.Destroy(AudioSourceType[i]);
						AudioSourceType [i] = null;
						break;
					}
				}
			}
		}
		// After the slots are cleared, clips no longer referenced can be released from memory.
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// Returns the registered clip's length in seconds, or 0 when the name is empty or not
	/// registered.
	/// </summary>
	float ReturnAudioLength(int IndexCount, string LoadName, ref string[] AudioName , ref AudioSource[] AudioSourceType)
	{
		if (0 != LoadName.Length) 
		{
			for (int i = 0; i < IndexCount; i++) {

				if (null != AudioSourceType [i] &&
					LoadName == AudioName [i] ) {
					return AudioSourceType [i].clip.length;
				}
			}
		}
		return 0;
	}
#endregion
}
